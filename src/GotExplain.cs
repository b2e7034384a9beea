/*
 * Hides its own GameObject on a button or Escape; another button opens explain_Url.
 */
using UnityEngine;

public class GotExplain : MonoBehaviour {
public string explain_Url;
	public void GotItBtn()
	{
		gameObject.SetActive(false);
	}

	public void ExplainBtn()
	{
		Application.OpenURL(explain_Url);
	}

	/// <summary>
	/// Update stops once inactive, so Escape is only polled while shown.
	/// </summary>
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			GotItBtn();
		}
	}

}
