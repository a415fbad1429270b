/*
 * Drives a loading slider in two modes. With is_splash set, Start shows a banner at 6 s and at 9 s
 * begins an asynchronous load of "scene2", copying its progress into the slider and destroying
 * this object when done. Otherwise other scripts reach it through instance. pass_loading_level
 * runs a timed fill, sets MainMenu.CurrentLevel for levels 1–10, restores time scale, hides the
 * banner and deactivates the object. loading_menu_corotine fills the slider and then loads the
 * MainMenu scene. OnEnable resets the fill so a reused panel starts empty.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadLevel_splashScript : MonoBehaviour {

		public Slider slider;
		public AsyncOperation asyncOpr;
        public bool is_splash;
        private static bool is_showad = true;
        /// <summary>
        /// Fill added per tick; at 0.01 every 0.03 s the timed fill takes about 100 ticks, roughly
        /// 3 seconds.
        /// </summary>
        float load_step = 0.01f;
        float load_val;
        public static LoadLevel_splashScript instance;
        void OnEnable() {
            load_val = 0;
            if (slider) {
                slider.value = load_val;
            }
        }

		void Start () {
            // Static handle used to start the non-splash loaders; whichever instance ran Start
            // last is the one stored.
            instance = this;
            if (is_splash) {
                Invoke("show_ad", 6);
                Invoke("start_loading", 9);
            }
		}

        void show_ad()
        {
            AdsManager.Instance.showBanner();
        }
        void hide_ads()
        {
            AdsManager.Instance.hideBanner();
        }
        public void pass_loading_level(int level_number)
        {
            load_step = 0.01f;
            StartCoroutine(load_level_number(level_number));
        }

        IEnumerator load_level_number(int level_num)
        {

            // load_val is reset only in OnEnable, so if it already reached 1 this loop is skipped
            // and the level is set at once.
            while (load_val < 1f)
            {

                load_val += load_step;
                if (slider)
                {
                    slider.value = load_val;
                }
                yield return new WaitForSeconds(0.03f);
            }

            // Level 0 and any number outside 1–10 leave MainMenu.CurrentLevel unchanged.
            switch (level_num)
            {
                case 0:
                    break;

			case 1:
				MainMenu.CurrentLevel = 1;
                break;

            case 2:
				MainMenu.CurrentLevel = 2;
                break;

            case 3:
				MainMenu.CurrentLevel = 3;
                break;

            case 4:
				MainMenu.CurrentLevel = 4;
                break;

            case 5:
				MainMenu.CurrentLevel = 5;
                break;
			case 6:
				MainMenu.CurrentLevel = 6;
                break;
            case 7:
				MainMenu.CurrentLevel = 7;
                break;
            case 8:
				MainMenu.CurrentLevel = 8;
                break;
            case 9:
				MainMenu.CurrentLevel = 9;
                break;
            case 10:
				MainMenu.CurrentLevel = 10;
                break;
            }
            // Sets time scale back to 1 so a game paused before loading runs again.
            Time.timeScale = 1f;
            hide_ads();
            gameObject.SetActive(false);
        }


        public void loading_menu_corotine()
        {
            StartCoroutine("load_menu_level");
        }
        IEnumerator  load_menu_level()
        {
            float j = 0;
           
			while (j <= 1)
            {

                j += 0.01f;
                slider.value = j;
                yield return new WaitForSeconds(0f);
            }
            Application.LoadLevel("MainMenu");
            gameObject.SetActive(false);
        }

		void start_loading () {
            StartCoroutine("load_level");
		}
		
		IEnumerator load_level () {
			
				// The slider follows the operation's progress each frame until isDone.
				asyncOpr = Application.LoadLevelAsync ("scene2");

			while(!asyncOpr.isDone){
                if (slider)
                {
					slider.value = asyncOpr.progress;
				}
				yield return new WaitForSeconds (0f);
			}
            Time.timeScale = 1f;

			// Removes the splash object once the scene load has completed.
			DestroyImmediate (gameObject);

		}
}
