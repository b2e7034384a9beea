/*
 * Acts as the plan list screen. Each public detail method turns on one detail panel. BackButton
 * plays the "PlanB" animation and then deactivates this object once the animation's default clip
 * length has passed, so the clip can play before the screen disappears. Escape takes the same back
 * path, but only while none of the seven detail panels is open.
 */
using UnityEngine;

public class Plans : MonoBehaviour
{
    public GameObject endo_Detail,shad_Detail,sada_Detail,childEdu_Detail,childPro_Detail,jeevan_Detail,supli_Detail;
    public Animation anim;
    private void OnEnable()
    {
        AdInitailizer.instance.ShowBanner();

    }

    private void OnDisable()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape is ignored while any detail panel is showing, so it never closes the list
            // underneath an open detail.
            if (endo_Detail.activeInHierarchy || shad_Detail.activeInHierarchy ||sada_Detail.activeInHierarchy ||childEdu_Detail.activeInHierarchy || childPro_Detail.activeInHierarchy ||jeevan_Detail.activeInHierarchy || supli_Detail.activeInHierarchy)
            {
                return;
            }

            BackButton();
        }
    }

    public void EndowmentPlaneDetail()
    {
        endo_Detail.SetActive(true);
    }

    public void ShadabadPlaneDetail()
    {
        shad_Detail.SetActive(true);
    }

    public void SadabaharPlaneDetail()
    {
        sada_Detail.SetActive(true);
    }


    public void ChildEducationPlaneDetail()
    {
        childEdu_Detail.SetActive(true);
    }

    public void ChildProtectionPlaneDetail()
    {
        childPro_Detail.SetActive(true);
    }

    public void JeevansathiPlaneDetail()
    {
        jeevan_Detail.SetActive(true);
    }

    public void SupplementaryDetail()
    {
        supli_Detail.SetActive(true);
    }

    public void MenuButton()
    {
        
    }


    public void BackButton()
    {
        anim.Play("PlanB");
        // Invoke finds DisableGameobject by its name string, so renaming that method means
        // changing this string too.
        Invoke("DisableGameobject", anim.clip.length);
    }

    void DisableGameobject()
    {
        gameObject.SetActive(false);
    }
}
