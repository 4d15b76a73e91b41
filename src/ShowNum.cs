/*
 * Draws a number as a row of digit textures under this object. Each show call refreshes the screen
 * scale, destroys the digit children from the previous call, stores the text, and passes it with
 * this component's layout settings to UIUtil.numConvertToTextureShow. The overloads differ only in
 * taking an int or a string, passing a caller's layer instead of 0, or choosing a tint.
 */
using UnityEngine;

public class ShowNum : MonoBehaviour
{
    public Texture[] numberTextures;
    public string showNum;

    public Rect pixelInset;
    public Vector2 globalScale;

    public float space;
    public bool isAddComma;
    public UIUtil.NumberAlignment align;

    Color normalColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    Color warningColor = new Color(1,0,0, 0.5f);
    public void hide(GameObject obj)
    {
        // Unity's Destroy takes effect at the end of the frame, so the child count does not shrink
        // while this loop runs.
        for (int i = 0; i < obj.transform.GetChildCount(); i++)
        {
            GameObject.Destroy(obj.transform.GetChild(i).gameObject);
        }
    }


    public void show(int num, int z_layer, UIUtil.NumberAlignment align)
    {
        globalScale = MyGlobalDefine.screenScale;
        hide(this.gameObject);
        showNum = num.ToString();

        UIUtil.numConvertToTextureShow(this.gameObject, showNum, numberTextures, pixelInset, space, globalScale, isAddComma, align, z_layer, 0);
    }

    /// <summary>
    /// Same as the three-argument int overload, but passes the caller's layer instead of 0.
    /// </summary>
    public void show(int num, int z_layer, UIUtil.NumberAlignment align, int layer)
    {
        globalScale = MyGlobalDefine.screenScale;
        hide(this.gameObject);
        showNum = num.ToString();

        UIUtil.numConvertToTextureShow(this.gameObject, showNum, numberTextures, pixelInset, space, globalScale, isAddComma, align, z_layer, layer);
    }


    public void showHaveColorChange(int num, int z_layer, UIUtil.NumberAlignment align)
    {
        globalScale = MyGlobalDefine.screenScale;
        hide(this.gameObject);
        showNum = num.ToString();
        // Values above 5 use the half-transparent grey, and 5 or less use the red warning colour:
        // 6 is grey, 5 is red.
        if (num > 5)
        {
            UIUtil.numConvertToTextureShow(this.gameObject, showNum, numberTextures, pixelInset, space, globalScale, isAddComma, align, z_layer, 0, normalColor);
        }
        else
        {
            UIUtil.numConvertToTextureShow(this.gameObject, showNum, numberTextures, pixelInset, space, globalScale, isAddComma, align, z_layer, 0, warningColor);
        }       
    }

    /// <summary>
    /// Takes text directly, so the string is drawn as given with no int conversion.
    /// </summary>
    public void show(string strNum, int z_layer, UIUtil.NumberAlignment align)
    {
        globalScale = MyGlobalDefine.screenScale;
        hide(this.gameObject);
        showNum = strNum;

        UIUtil.numConvertToTextureShow(this.gameObject, showNum, numberTextures, pixelInset, space, globalScale, isAddComma,align, z_layer, 0);
    }    
    void Start()
    {
        globalScale = MyGlobalDefine.screenScale;
    }
}
