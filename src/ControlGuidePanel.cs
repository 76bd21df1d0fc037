/*
 * Runs the guide overlay for the control screen, which holds a Chinese and an English panel for
 * each of five modes plus ten title labels. Start fills titles 1-5 from StringCN and 6-10 from
 * StringEN. Show hides all ten panels, then turns on the one panel matching the mode and the
 * language reported by Util.isChinese. Dismiss hides the whole overlay and runs, once, a callback
 * registered earlier through SetDismissAction.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlGuidePanel : MonoBehaviour {

    public GameObject NormalPanelCN;

    public GameObject GuijiPanelCN;
    public GameObject ManyouPanelCN;
    public GameObject XunxianPanelCN;
    public GameObject YindaoPanelCN;

    public GameObject GuijiPanelEN;
    public GameObject ManyouPanelEN;
    public GameObject XunxianPanelEN;
    public GameObject YindaoPanelEN;

    public GameObject NormalPanelEN;

    public Text title1;
    public Text title2;
    public Text title3;
    public Text title4;
    public Text title5;
    public Text title6;
    public Text title7;
    public Text title8;
    public Text title9;
    public Text title10;

    /// <summary>
    /// Callback for the next Dismiss, where null means nothing runs. It is cleared after each
    /// Dismiss, so it must be set again before every showing that needs it.
    /// </summary>
    System.Action dismissAction = null;

    // Use this for initialization
    void Start () {
        // The English titles use a different order: they start with Path and put Normal last, in
        // title10.
        title1.text = StringCN.noraml_str;
        title2.text = StringCN.path_str;
        title3.text = StringCN.walking_str;
        title4.text = StringCN.findLine_str;
        title5.text = StringCN.guide_str;

        title6.text = StringEN.path_str;
        title7.text = StringEN.walking_str;
        title8.text = StringEN.findLine_str;
        title9.text = StringEN.guide_str;
        title10.text = StringEN.noraml_str;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Show(ControlSceneController.ModeType mode) {
        // Every panel is hidden first so that changing mode or language leaves at most one
        // visible. A mode value outside the five cases below leaves all ten hidden.
        NormalPanelCN.SetActive(false);
        GuijiPanelCN.SetActive(false);
        ManyouPanelCN.SetActive(false);
        XunxianPanelCN.SetActive(false);
        YindaoPanelCN.SetActive(false);

        GuijiPanelEN.SetActive(false);
        ManyouPanelEN.SetActive(false);
        XunxianPanelEN.SetActive(false);
        YindaoPanelEN.SetActive(false);
        NormalPanelEN.SetActive(false);

        if (Util.isChinese())
        {
            switch (mode)
            {
                case ControlSceneController.ModeType.Normal:
                    NormalPanelCN.SetActive(true);
                    // The panel is activated before the search because GetComponentInChildren
                    // skips inactive objects by default. The Normal panel alone is reset on each
                    // showing, and it needs a NormalGuidePanel somewhere in its children.
                    NormalPanelCN.GetComponentInChildren<NormalGuidePanel>().Reset();
                    break;

                case ControlSceneController.ModeType.Path:
                    GuijiPanelCN.SetActive(true);
                    break;

                case ControlSceneController.ModeType.Walking:
                    ManyouPanelCN.SetActive(true);
                    break;

                case ControlSceneController.ModeType.FindLine:
                    XunxianPanelCN.SetActive(true);
                    break;

                case ControlSceneController.ModeType.Guide:
                    YindaoPanelCN.SetActive(true);
                    break;
            }
        } else {
            switch (mode)
            {
                case ControlSceneController.ModeType.Normal:
                    NormalPanelEN.SetActive(true);
                    NormalPanelEN.GetComponentInChildren<NormalGuidePanel>().Reset();
                    break;

                case ControlSceneController.ModeType.Path:
                    GuijiPanelEN.SetActive(true);
                    break;

                case ControlSceneController.ModeType.Walking:
                    ManyouPanelEN.SetActive(true);
                    break;

                case ControlSceneController.ModeType.FindLine:
                    XunxianPanelEN.SetActive(true);
                    break;

                case ControlSceneController.ModeType.Guide:
                    YindaoPanelEN.SetActive(true);
                    break;
            }
        }



        
    }

    public void Dismiss() {
        // The callback is cleared after it runs, so a second Dismiss does not run it again.
        gameObject.SetActive(false);
        if (dismissAction != null) {
            dismissAction();
        }
        dismissAction = null;
    }

    public void SetDismissAction(System.Action action) {
        dismissAction = action;
    }
}
