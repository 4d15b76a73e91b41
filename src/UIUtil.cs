/*
 * Builds on-screen numbers from per-digit textures by creating one child GameObject with a
 * GUITexture per character under a parent. The int overload forwards to a string overload. Both
 * string overloads optionally insert thousands commas and shift the start index by the alignment.
 * Each glyph is then placed at start.x plus (width+space) times its index and scaled by
 * globalScale. The texture array holds digits at indices 0 to 9 and a shared separator texture at
 * index 10.
 */
using UnityEngine;

public class UIUtil
{
    public enum NumberAlignment
    {
        Left,Middle,Right,
    }
	public static void numConvertToTextureShow(GameObject parent, int num, Texture[] textures, Rect startPixelInset, float space, Vector2 globalScale, bool isAddComma,NumberAlignment align,int z_layer,int layer)
	{
		string strNum = num.ToString ();
		numConvertToTextureShow (parent, strNum, textures, startPixelInset, space, globalScale, isAddComma,align,z_layer,layer);
	}
	
	//input的strNum不能加逗号, isAddComma为true时自动加逗号
	public static void numConvertToTextureShow(GameObject parent, string strNum, Texture[] textures, Rect startPixelInset, float space, Vector2 globalScale, bool isAddComma, NumberAlignment align, int z_layer, int layer)
	{
		if (isAddComma)
			strNum = addCommaToString (strNum);

        // alignFlag is a glyph offset: Middle with 5 characters gives -2, so glyphs occupy indices
        // -2 to 2; Right gives 1-5 = -4, so the last glyph lands on the start rect.
        int alignFlag = 0;
        if(NumberAlignment.Left == align)
        {
            alignFlag = 0;
        }
        else if (NumberAlignment.Middle == align)
        {
            alignFlag = -strNum.Length/2;
        }
        else
        {
            alignFlag = 1-strNum.Length;
        }
		Rect index=startPixelInset;
		for (int i = 0; i < strNum.Length; i++) {
			// Each position is computed from the original start rect, not from the previous glyph.
			index = getIndexPixelInset (startPixelInset, i+alignFlag, space);
			GameObject go = new GameObject ("num" + strNum [i].ToString());
            go.layer = layer;
			go.transform.parent = parent.transform;
			go.AddComponent<GUITexture>();
			// Comma, slash, plus and period all share textures[10]; any other non-digit character
			// makes int.Parse throw.
			if(strNum[i] == ',')
				go.guiTexture.texture = textures[10];
            else if (strNum[i] == '/')
                go.guiTexture.texture = textures[10];
            else if (strNum[i] == '+')
                go.guiTexture.texture = textures[10];
            else if (strNum[i] == '.')
                go.guiTexture.texture = textures[10];
			else
				go.guiTexture.texture = textures[int.Parse(strNum[i].ToString())];
			
			go.transform.localPosition = new Vector3 (0,0,z_layer);
			// Zero x and y scale lets the GUITexture take its on-screen size from pixelInset
			// alone.
			go.transform.localScale = new Vector3 (0,0,1);
			// Scaling after the offset multiplies the position as well as the size by globalScale.
			index = getScaledPixelInset(index,globalScale);
			go.guiTexture.pixelInset = index;
		}
	}

	/// <summary>
	/// Same layout as the overload above, with the given color tinting every glyph.
	/// </summary>
	public static void numConvertToTextureShow(GameObject parent, string strNum, Texture[] textures, Rect startPixelInset, float space, Vector2 globalScale, bool isAddComma, NumberAlignment align, int z_layer, int layer, Color color)
	{
		if (isAddComma)
			strNum = addCommaToString (strNum);
		
		int alignFlag = 0;
		if(NumberAlignment.Left == align)
		{
			alignFlag = 0;
		}
		else if (NumberAlignment.Middle == align)
		{
			alignFlag = -strNum.Length/2;
		}
		else
		{
			alignFlag = 1-strNum.Length;
		}
		Rect index=startPixelInset;
		for (int i = 0; i < strNum.Length; i++) {
			index = getIndexPixelInset (startPixelInset, i+alignFlag, space);
			GameObject go = new GameObject ("num" + strNum [i].ToString());
			go.layer = layer;
			go.transform.parent = parent.transform;
			go.AddComponent<GUITexture>();
			if(strNum[i] == ',')
				go.guiTexture.texture = textures[10];
			else if (strNum[i] == '/')
				go.guiTexture.texture = textures[10];
			else if (strNum[i] == '+')
				go.guiTexture.texture = textures[10];
			else if (strNum[i] == '.')
				go.guiTexture.texture = textures[10];
			else
				go.guiTexture.texture = textures[int.Parse(strNum[i].ToString())];
			
			go.transform.localPosition = new Vector3 (0,0,z_layer);
			go.transform.localScale = new Vector3 (0,0,1);
			index = getScaledPixelInset(index,globalScale);
			go.guiTexture.pixelInset = index;
			go.guiTexture.color = color;
		}
	}
	
	private static Rect getScaledPixelInset(Rect pixelInset,Vector2 globalScale)
	{
		pixelInset.x = pixelInset.x*globalScale.x;
		pixelInset.y = pixelInset.y*globalScale.y;
		pixelInset.width = pixelInset.width*globalScale.x;
		pixelInset.height = pixelInset.height*globalScale.y;
		return pixelInset;
	}
	
	//得到第几个数
	private static Rect getIndexPixelInset(Rect start, int index, float space)
	{
		// Example: start x 100, width 20, space 2 and index 3 give x = 100 + 60 + 6 = 166.
		start.x += start.width * index + space*index;
        return start; 
	}

	
	/// <summary>
	/// Walks the string from its end, appending characters in reverse and a comma after every
	/// third; the second loop reverses the result back, so "1234567" becomes "1,234,567".
	/// </summary>
	private static string addCommaToString(string source)
	{
		string result = string.Empty;
		int j = 0;
		for (int i = source.Length -1; i >= 0; i--) {
			j++;
			result += source[i];
			if(j == 3)
			{
				j = 0;
				// Skipping the comma at the front, or before a '+', keeps "+123" as "+123" rather
				// than "+,123".
				if(i-1 >= 0  && source[i-1] != '+')
				{
					result += ',';
				}
			}
		}
		string tmp = string.Empty;
		for (int i = result.Length -1; i >= 0; i--) {
			tmp += result[i];
		}
		return tmp;
	}
}
