/*
 * Runs the intro sequence. After the welcome clip plus two seconds it shows the logo; after the
 * clip plus five seconds it shows the main panel, hides the intro, and requests ads.
 */
using UnityEngine;

public class WelcomeManager : MonoBehaviour
{
    public GameObject stateLifeLogo;
	public GameObject mainPanel;
	public GameObject welcome_P;

	public Animation welcome;

	void Start()
	{

		 // Both delays are measured from Start, so the logo stays visible for three seconds before
		 // LoadMenu hides it.
		 Invoke("ActiveLogo", welcome.clip.length + 2f);
		 Invoke("LoadMenu", welcome.clip.length + 5f);
	}

	void ActiveLogo()
	{
		stateLifeLogo.SetActive(true);
	}
	void LoadMenu()
	{
           mainPanel.SetActive(true);

        welcome_P.SetActive(false);
		stateLifeLogo.SetActive(false);
		
		AdInitailizer.instance.ShowBanner();
		AdInitailizer.instance.ShowInterstitial();
		
	}
}
