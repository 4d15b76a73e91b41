/*
 * Draws the two numbers of a score bar. SetInfo and SetValue find a child by name, refresh the
 * screen scale, and redraw that child's digits through UIUtil.numConvertToTextureShow with fixed 5
 * and 14 arguments.
 */
using UnityEngine;

public class ShowSocreBarNum : MonoBehaviour {
    public Texture[] numberTextures;
    public string showNum;

    public Rect pixelInset;
    public Vector2 globalScale;

    public float space;
    public bool isAddComma;
    public UIUtil.NumberAlignment align = UIUtil.NumberAlignment.Right;

    public void hide(GameObject obj)
    {
        for (int i = 0; i < obj.transform.GetChildCount(); i++)
        {
            Destroy(obj.transform.GetChild(i).gameObject);
        }
    }

    public void show(GameObject obj, int num, UIUtil.NumberAlignment align)
    {
        hide(obj);
        showNum = num.ToString();

        // The 5 and 14 are fixed here, unlike in ShowNum, where the caller supplies them.
        UIUtil.numConvertToTextureShow(obj, showNum, numberTextures, pixelInset, space, globalScale, isAddComma, align, 5, 14);
    }
    public void show(GameObject theObject, string strNum)
    {
        hide(theObject);
        showNum = strNum;
        // The layout comes from the target child's own guiTexture pixelInset, not from the
        // pixelInset field.
        UIUtil.numConvertToTextureShow(theObject, showNum, numberTextures, theObject.guiTexture.pixelInset, space, globalScale, isAddComma, align, 5, 14);
    }

    public void SetInfo(int index)
    {
        // show does not refresh globalScale, so it is set here before drawing.
        globalScale = MyGlobalDefine.screenScale;
        foreach (Transform trans in this.transform)
        {
            // Only the first child with this exact name is drawn; if none matches, nothing is
            // drawn.
            if (trans.gameObject.name == "GUI_Socre_Bar_Index")
            {
                show(trans.gameObject, index, UIUtil.NumberAlignment.Left);
                break;
            }
        }
    }
    public void SetValue(int value)
    {
        globalScale = MyGlobalDefine.screenScale;
        foreach (Transform trans in this.transform)
        {
            // The value is right-aligned, while the index in SetInfo is left-aligned.
            if (trans.gameObject.name == "GUI_Score_Bar_Num")
            {
                show(trans.gameObject, value, UIUtil.NumberAlignment.Right);
                break;
            }
        }
    }

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
