/*
 * A loading-wait overlay that survives scene loads, shows a message and swaps its background
 * sprite.
 */
using UnityEngine;

public class LoadWait : MonoBehaviour {

		public UILabel _msgLabel;
		public UISprite _bgImage;
		void Awake()
		{
				DontDestroyOnLoad (this.gameObject);		// 씬 로드간 유지
		}

		public void SetMsg (string msg)
		{
				// This exact text is ignored, so the current label text stays.
				if( msg == "Now loading" )
				{
						return;
				}

				if( _msgLabel == null )
				{
						return;
				}

				_msgLabel.text = msg;
		}

		public void SetBackGroundImage (string spriteName)
		{
				if( _bgImage == null )
				{
						return;
				}
				_bgImage.spriteName = spriteName;
		}
}
