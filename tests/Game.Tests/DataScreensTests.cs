using System.Linq;
using System.Reflection;
using Assets.Scripts.App;
using Assets.Scripts.Cores;
using Assets.Scripts.Csv.Struct;
using Assets.Scripts.User;
using Assets.Scripts.Utility;
using UnityEngine;
using UnityEngine.Video;
using Xunit;

public class DataScreensTests
{
	[Fact]
	public void DownloadUI_FillsTipsShowsProgressAndCyclesTipImages()
	{
		StandIn.Reset();
		var ui = Host.Unwoken<DownloadUI>();
		var go = ui.gameObject;
		ui.uiPercent = Host.Add<UILabel>();
		ui.uiTotalMB = Host.Add<UILabel>();
		ui.uiTip = Host.Add<UILabel>();
		ui.uiDownGage = Host.Add<UISprite>();
		ui.objConfirm = new GameObject("Confirm");
		ui.objGage = new GameObject("Gage");
		ui.uiImage = new[] { new GameObject("Tip0"), new GameObject("Tip1"), new GameObject("Tip2") };
		ui.videoPlayer = Host.Add<VideoPlayer>();
		ui.audioSource = Host.Add<AudioSource>();
		go.SetActive(true);

		var tips = (string[])typeof(DownloadUI).GetField("tipText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ui);
		Assert.All(tips, t => Assert.NotEmpty(t));
		Assert.Equal("Keep moving, a still target is an easy target.", tips[4]);
		Assert.NotNull(ui.videoPlayer.clip);
		Assert.False(ui.IsShowDownloadingUI());

		// 45.5 percent is shown with two decimals as "45.50 %" and fills the gauge to 45.5 / 100 =
		// 0.455.
		ui.SetDownloadGage(45.5f);
		Assert.Equal("45.50 %", ui.uiPercent.text);
		Assert.Equal(0.455f, ui.uiDownGage.fillAmount, 5);
		// 1572864 bytes is 1.5 × 1048576, yet the label reads "1 MB", so the size is shown in
		// whole megabytes.
		ui.SetTotalSize(1572864);
		Assert.Equal("1 MB", ui.uiTotalMB.text);
		ui.SetNewVersionState();
		Assert.True(ui.objConfirm.activeSelf && !ui.objGage.activeSelf && ui.IsShowDownloadingUI());
		ui.SetDownloadState();
		Assert.True(!ui.objConfirm.activeSelf && ui.objGage.activeSelf);

		ui.ShowImageTip();
		Assert.Equal(new[] { true, false, false }, ui.uiImage.Select(i => i.activeSelf));
		// Time.time has an internal setter, so it is pushed 10 seconds ahead by reflection; the
		// next frame then moves the visible tip image from the first to the second.
		typeof(Time).GetProperty("time").SetValue(null, Time.time + 10f);
		StandIn.RunFrame();
		Assert.Equal(new[] { false, true, false }, ui.uiImage.Select(i => i.activeSelf));
	}

	[Fact]
	public void LoadingUI_InTrainingShowsABattle3901PictureAndAModeTip()
	{
		StandIn.Reset();
		Core.Singleton.Get<GameRegistry>().BattleRoom = new BattleRoom { modeIndex = 1 };
		var ui = Host.Unwoken<LoadingUI>();
		var go = ui.gameObject;
		ui.uiImage = Host.Add<UISprite>();
		ui.uiTip = Host.Add<UILabel>();
		ui.uiLoadingGage = Host.Add<UISprite>();
		ui.uiLoadingPercent = Host.Add<UILabel>();
		// Activating and then deactivating runs the screen's start-up once and leaves it hidden,
		// so IsShow starts false.
		go.SetActive(true);
		go.SetActive(false);
		Assert.False(LoadingUI.IsShow());

		ui.SetShow();
		Assert.True(LoadingUI.IsShow());
		var factory = Core.Presenter.Get<GameFactory>();
		Assert.Contains(ui.uiImage.spriteName, factory.GetFactoryItem<dfBattleInfo>(3901).loadingImageName);
		Assert.NotEmpty(ui.uiTip.text);
		Assert.Contains(ui.uiTip.text, factory.GetFactoryItem<dfModeInfo>(1).loadingTipDescIndex.Select(Util.GetStringLanguageTable));
		// 62.5 loses its fraction in the label, "62 %", but the gauge keeps it at 0.625.
		ui.Progress(62.5f);
		Assert.Equal("62 %", ui.uiLoadingPercent.text);
		Assert.Equal(0.625f, ui.uiLoadingGage.fillAmount);
	}

	[Fact]
	public void GameFactory_KeepsFileOrderAndMissingRowsGiveNull()
	{
		StandIn.Reset();
		var factory = Core.Presenter.Get<GameFactory>();
		var rows = factory.GetEnumerator<dfItemInfo>();
		Assert.True(rows.MoveNext());
		Assert.Equal("AR00501", ((dfItemInfo)rows.Current).itemcode);
		Assert.Equal(1003, factory.GetItemInfo("AS01101").iFactoryIndex);
		Assert.Null(factory.GetItemInfo("AR99999"));
		Assert.Null(factory.GetFactoryItem<dfBattleInfo>(1));
		Assert.Equal(string.Empty, Util.GetStringLanguageTable(1));
	}
}
