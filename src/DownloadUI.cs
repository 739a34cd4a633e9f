/*
 * Drives a download screen made of a confirm panel and a progress gauge panel, which the state
 * setters show as alternatives, plus a percent label, a fill sprite, a total-size label, a timed
 * image slideshow and a video player. Awake registers the first instance in the static field,
 * hides both panels, loads tip strings and routes the video's audio into audioSource. OKBtnClick
 * sets bNewVersion to true, and DenyBtnClcik quits the application. IsShowDownloadingUI reports
 * whether either panel is visible.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Video;

public class DownloadUI : MonoBehaviour
{

		/// <summary>
		/// Only the first instance to wake is stored here; later instances leave it unchanged.
		/// </summary>
		public static DownloadUI instance = null;
		/// <summary>
		/// Seconds each slideshow image stays visible before the next one is shown.
		/// </summary>
		private const float SHOW_TIP_DELAY = 10f;

		public UISprite uiDownGage;
		public UILabel uiPercent;
		public UILabel uiTip;

		public GameObject[] uiImage;
		public GameObject objConfirm;
		public GameObject objGage;

		public UILabel uiTotalMB;

		[HideInInspector]
		public bool bNewVersion = false;



		/// <summary>
		/// Index of the image that _ShowImageTip shows on its next pass.
		/// </summary>
		private int imageIndex = 0;

		string[] tipText;

		public float DownloadGage { get; set; }

		

		void Awake()
		{
				if (instance == null)
				{
						instance = this;
				}

				uiPercent.text = "0 %";

				tipText = new string[5];
				tipText[0] = Assets.Scripts.Utility.Util.GetStringLanguageTable(5070);
				tipText[1] = Assets.Scripts.Utility.Util.GetStringLanguageTable(5071);
				tipText[2] = Assets.Scripts.Utility.Util.GetStringLanguageTable(5072);
				tipText[3] = Assets.Scripts.Utility.Util.GetStringLanguageTable(5073);
				tipText[4] = Assets.Scripts.Utility.Util.GetStringLanguageTable(5074);

				// Both panels start hidden, and the checks skip references left unassigned.
				if (objConfirm)
				{
						objConfirm.SetActive(false);
				}

				if (objGage)
				{
						objGage.SetActive(false);
				}

				videoPlayer.clip = Resources.Load<VideoClip>("SFIV");
				// Track 0 of the clip plays through audioSource, so PlayVideo and VideoStop start
				// and stop the sound on that component.
				videoPlayer.audioOutputMode = VideoAudioOutputMode.AudioSource;
				videoPlayer.controlledAudioTrackCount = 1;
				videoPlayer.SetTargetAudioSource(0, audioSource);
		}

		public void Initialize_Download_UI()
		{
				objConfirm.SetActive (true);
		}

		/// <summary>
		/// gage is a percentage: 42.5 shows "42.50 %" and fills the sprite to 0.425.
		/// </summary>
		public void SetDownloadGage(float gage)
		{
				DownloadGage = gage;

				string _percent = string.Format ("{0:F2}", gage);

				uiPercent.text = _percent + " %";

				uiDownGage.fillAmount = gage * 0.01f;
		}

		public void SetNewVersionState()
		{
				objConfirm.SetActive(true);
				objGage.SetActive(false);
		}

		public void SetDownloadState()
		{
				objConfirm.SetActive(false);
				objGage.SetActive(true);
		}

		public void SetTotalSize(float size)
		{
				// size is in bytes, and the int cast truncates: 5,767,168 bytes is 5.5, so the
				// label shows "5 MB".
				int _mb = (int)(size / 1024 / 1024);
				uiTotalMB.text = _mb.ToString() + " MB";
		}

		public void OKBtnClick()
		{
				bNewVersion = true;
		}

		public void DenyBtnClcik()
		{
				Application.Quit();
				bNewVersion = false;
		}

		public bool IsShowDownloadingUI()
		{
				// A panel that is unassigned counts as hidden.
				bool confirm = (objConfirm != null && objConfirm.activeSelf == true) ? true : false;
				bool gage = (objGage != null && objGage.activeSelf == true) ? true : false;

				return (confirm || gage);
		}

		public void ShowImageTip()
		{
				StartCoroutine(_ShowImageTip());
		}

		/// <summary>
		/// Loops until the coroutine stops, and each pass activates only uiImage[imageIndex],
		/// advances the index and then waits. With three images the order is 0, 1, 2, 0, and so on.
		/// </summary>
		private IEnumerator _ShowImageTip()
		{
				while (true)
				{
						if (uiImage != null)
						{
								for (int i = 0; i < uiImage.Length; ++i)
								{
										if (uiImage[i] != null)
										{
												if (i == imageIndex)
												{
														uiImage[i].SetActive(true);
												}
												else
												{
														uiImage[i].SetActive(false);
												}
										}
								}

								++imageIndex;

								// With an empty array the index becomes 1 here and is then reset
								// to 0.
								if (imageIndex >= uiImage.Length)
								{
										imageIndex = 0;
								}
						}

						if (uiTip != null)
						{
								uiTip.text = string.Empty; 
						}

						yield return new WaitForSeconds(SHOW_TIP_DELAY);
				}
		}


		public RawImage rawImage;
		public VideoPlayer videoPlayer;
		public AudioSource audioSource;

		public void CoroutineVideo()
		{
		}

		/// <summary>
		/// The player's texture is handed to rawImage only after preparation completes, and the
		/// image is shown after playback starts.
		/// </summary>
		private IEnumerator PlayVideo()
		{
				videoPlayer.Prepare();

				// Checks once a second until preparation has finished.
				while (videoPlayer.isPrepared == false)
				{
					Debug.LogError("Readddds");
						yield return new WaitForSeconds(1f);
				}

				rawImage.texture = videoPlayer.texture;
				videoPlayer.Play();
				audioSource.Play();

				rawImage.gameObject.SetActive(true);
		}

		public void VideoStop()
		{
				// Playback and audio stop only if the video is playing, but the image is hidden in
				// every case.
				if (videoPlayer.isPlaying)
				{
						videoPlayer.Stop();
						audioSource.Stop();
				}

				rawImage.gameObject.SetActive(false);
		}

		public void Cancel()
		{
				// Deactivating the object also stops its running coroutines, such as the
				// slideshow.
				this.gameObject.SetActive(false);
		}
}
