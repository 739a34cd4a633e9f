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
	static T Widget<T>() where T : Component => new GameObject(typeof(T).Name).AddComponent<T>();

	[Fact]
	public void DownloadUI_FillsTipsShowsProgressAndCyclesTipImages()
	{
		StandIn.Reset();
		var go = new GameObject("DownloadUI");
		go.SetActive(false);
		var ui = go.AddComponent<DownloadUI>();
		ui.uiPercent = Widget<UILabel>();
		ui.uiTotalMB = Widget<UILabel>();
		ui.uiTip = Widget<UILabel>();
		ui.uiDownGage = Widget<UISprite>();
		ui.objConfirm = new GameObject("Confirm");
		ui.objGage = new GameObject("Gage");
		ui.uiImage = new[] { new GameObject("Tip0"), new GameObject("Tip1"), new GameObject("Tip2") };
		ui.videoPlayer = Widget<VideoPlayer>();
		ui.audioSource = Widget<AudioSource>();
		go.SetActive(true);

		var tips = (string[])typeof(DownloadUI).GetField("tipText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ui);
		Assert.All(tips, t => Assert.NotEmpty(t));
		Assert.Equal("Keep moving, a still target is an easy target.", tips[4]);
		Assert.NotNull(ui.videoPlayer.clip);
		Assert.False(ui.IsShowDownloadingUI());

		ui.SetDownloadGage(45.5f);
		Assert.Equal("45.50 %", ui.uiPercent.text);
		Assert.Equal(0.455f, ui.uiDownGage.fillAmount, 5);
		ui.SetTotalSize(1572864);
		Assert.Equal("1 MB", ui.uiTotalMB.text);
		ui.SetNewVersionState();
		Assert.True(ui.objConfirm.activeSelf && !ui.objGage.activeSelf && ui.IsShowDownloadingUI());
		ui.SetDownloadState();
		Assert.True(!ui.objConfirm.activeSelf && ui.objGage.activeSelf);

		ui.ShowImageTip();
		Assert.Equal(new[] { true, false, false }, ui.uiImage.Select(i => i.activeSelf));
		typeof(Time).GetProperty("time").SetValue(null, Time.time + 10f);
		StandIn.RunFrame();
		Assert.Equal(new[] { false, true, false }, ui.uiImage.Select(i => i.activeSelf));
	}

	[Fact]
	public void LoadingUI_InTrainingShowsABattle3901PictureAndAModeTip()
	{
		StandIn.Reset();
		Core.Singleton.Get<GameRegistry>().BattleRoom = new BattleRoom { modeIndex = 1 };
		var go = new GameObject("LoadingUI");
		go.SetActive(false);
		var ui = go.AddComponent<LoadingUI>();
		ui.uiImage = Widget<UISprite>();
		ui.uiTip = Widget<UILabel>();
		ui.uiLoadingGage = Widget<UISprite>();
		ui.uiLoadingPercent = Widget<UILabel>();
		go.SetActive(true);
		go.SetActive(false);
		Assert.False(LoadingUI.IsShow());

		ui.SetShow();
		Assert.True(LoadingUI.IsShow());
		var factory = Core.Presenter.Get<GameFactory>();
		Assert.Contains(ui.uiImage.spriteName, factory.GetFactoryItem<dfBattleInfo>(3901).loadingImageName);
		Assert.NotEmpty(ui.uiTip.text);
		Assert.Contains(ui.uiTip.text, factory.GetFactoryItem<dfModeInfo>(1).loadingTipDescIndex.Select(Util.GetStringLanguageTable));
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
