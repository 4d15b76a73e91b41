using UnityEngine;

/**
 * Используется для получения объетка текстуры содержащей нужную цифру
 */
public class DigitFinder {

	private static Texture2D[] Digit_TEXTURES = new Texture2D[10];

	public static Texture2D getNumberTexture(int n) {
		if (n < 0 || n >= 10) {
			return null;
		}
		// A failed load leaves null here, so it is retried on the next call.
		if (Digit_TEXTURES[n] == null) {
			Digit_TEXTURES[n] = Resources.Load("Digit/" + n) as Texture2D;
		}
		return Digit_TEXTURES[n];
	}

}
