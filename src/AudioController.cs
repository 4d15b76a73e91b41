/*
 * Static front for one shared Audios instance: init stores it, and every other method forwards its
 * call to that instance. Before init runs, or whenever the check on audios fails, each call
 * silently does nothing.
 */
using UnityEngine;


public class AudioController {
	
	/// <summary>
	/// Shared by all callers; a later init call replaces it.
	/// </summary>
	static Audios audios;
	
	public AudioController() {}
	
	public static void init(Audios _audios) {
		audios = _audios;
	}
	
	public static void playSound(AUDIO_NAME soundType){
		if(audios) {
			audios.playSound(soundType);
		}
	}
	
	public static void stopSound(AUDIO_NAME soundType){
		if(audios) {
			audios.stopSound(soundType);
		}
	}
	
	public static void stopAllSounds(){
		if (audios) {
			audios.stopAllSounds ();
		}
	}
	
	public static void turnOffMusic(){
		if(audios){
			audios.turnOffMusic();
		}
	}
	
	public static void turnOnMusic(){
		if(audios){
			audios.turnOnMusic();
		}
	}
	
	public static void turnOffEffect(){
		if(audios){
			audios.turnOffEffect();
		}
	}
	
	public static void turnOnEffect(){
		if(audios){
			audios.turnOnEffect();
		}
	}
	
	public static void pauseSounds(){
		if (audios) {
			audios.pauseSounds ();
		}
	}
	
	public static void resumeSounds(){
		if (audios) {
			audios.resumeSounds ();
		}
	}
	

}
