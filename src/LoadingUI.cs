/*
 * A persistent loading screen, reached through the static loadingUI field. SetShow activates it,
 * resets progress to zero, picks a random loading image from the current battle info and a random
 * localized tip from the current mode info, and then ends the separate load-wait UI. Progress
 * updates the gauge only while the object is active.
 */
using UnityEngine;
using Assets.Scripts.App;
using Assets.Scripts.App.UI_Beginning;
using Assets.Scripts.Cores;
using Assets.Scripts.User;
using Assets.Scripts.Utility;
using Assets.Scripts.Csv.Struct;


public class LoadingUI : MonoBehaviour {

		public UISprite uiImage;
		public UILabel uiTip;

		public UISprite uiLoadingGage;
		public UILabel uiLoadingPercent;

		public static LoadingUI loadingUI = null;

		void Awake()
		{
				DontDestroyOnLoad(this.gameObject);
				// The last instance to wake replaces the static reference.
				loadingUI = this;
		}

		public void SetShow()
		{
				this.gameObject.SetActive(true);

				Progress(0f);

				try
				{
						GameRegistry gr = Core.Singleton.Get<GameRegistry>();
						dfBattleInfo bInfo = gr.BattleRoom.DFBattleInfo;

						dfModeInfo info = Util.GetCurrModeInfo();

						// In training mode, when the room has no battle info, a fixed factory
						// entry is used instead.
						if (bInfo == null && Util.IsTrainingModePlay() == true)
						{
								bInfo = Core.Presenter.Get<GameFactory>().GetFactoryItem<dfBattleInfo>(3901);
						}

						if (bInfo.loadingImageName.Length > 0)
						{
								// The integer Range excludes its upper bound, so three names give
								// an index from 0 to 2.
								int _index = UnityEngine.Random.Range(0, bInfo.loadingImageName.Length);
								uiImage.spriteName = bInfo.loadingImageName[_index];
						}
						else
						{
								uiImage.spriteName = string.Empty;
						}

						if (info.loadingTipDescIndex.Length > 0)
						{
								int _index = UnityEngine.Random.Range(0, info.loadingTipDescIndex.Length);
								uiTip.text = Util.GetStringLanguageTable(info.loadingTipDescIndex[_index]);
						}
						else
						{
								uiTip.text = string.Empty;
						}

						Core.Presenter.Get<UI_BeforeLoadBundle>().End_LoadWaitUI();
				}
				catch { }
		}

		public void Progress(float percent)
		{
				try
				{
						if (this.gameObject.activeSelf == true)
						{
								// percent runs from 0 to 100: 57.8 fills 0.578 and shows "57 %".
								uiLoadingGage.fillAmount = percent / 100f;
								uiLoadingPercent.text = ((int)percent).ToString() + " %";
						}
				}
				catch { }
		}

		public static bool IsShow()
		{
				return (loadingUI != null && loadingUI.gameObject.activeSelf == true);
		}
}
