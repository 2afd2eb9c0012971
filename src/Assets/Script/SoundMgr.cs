/*
 * Loads every AudioClip under the sound resource folder at Awake into a table by clip name,
 * restores the saved volumes and starts the in-game BGM. Effects rotate through the targetAudios
 * sources so several can overlap. BGM loops on its own source, and human voice lines go to one
 * source that won't interrupt itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundMgr : MonoBehaviour {

	public struct AudioData {
		public string name;
		public string filepath;
		public AudioClip audioClip;
	}

	//내부 변수
	public AudioSource[] targetAudios;
	public AudioSource targetBGMAudio;
	public AudioSource targetHumanAudio;
	
	private int targetAudioSourceCount;
	
	private Dictionary<string,AudioData> AudioDatas = new Dictionary<string,AudioData>();
	
	private string _humanSound = string.Empty;

	private string humanSound = string.Empty;


	void Awake() {
		InitData ();
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	

	
	void InitData(){
		LoadSound ("sound");
		targetAudioSourceCount = 0;
		
		
		//option data reset
		SetMusicVol (EasySave.loadInt ("MusicVol"));
		SetSoundvol (EasySave.loadInt ("SoundVol"));
		
		//Immediately play BGM
		PlayBGM ("ingameBGM1");
		
	}

	
	void LoadSound(string path){
		UnityEngine.Object[] soundDatas = Resources.LoadAll(path, typeof(AudioClip));
		
		foreach (UnityEngine.Object item in soundDatas)
		{
			AudioClip clip = item as AudioClip;
			
			AudioData ad = new AudioData();
			
			ad.name = clip.name.ToString();	//name value
			ad.filepath = path+"/"+clip.name.ToString();	//path value
			ad.audioClip = clip;
			
			// Keys are clip names, so two clips with the same name under the folder throw from
			// Add.
			AudioDatas.Add(clip.name.ToString(), ad);
			
		}
	}
	
	public void PlaySound(string name){
		
		if(name == string.Empty){		//subSound가 비었으면 return
			return;
		}
		
		AudioData newTemp;
		if( AudioDatas.TryGetValue(name, out newTemp)){

			// Each call uses the next source in turn, wrapping after index 9, so targetAudios
			// needs at least ten sources and the eleventh sound cuts off the first. The index
			// advances only when the clip is found.
			targetAudios[targetAudioSourceCount].Stop();
			targetAudios[targetAudioSourceCount].audio.clip = newTemp.audioClip;
			targetAudios[targetAudioSourceCount].Play();
			
		}
		else{
			return;
		}
		
		if(targetAudioSourceCount < 9)
			targetAudioSourceCount ++;
		else
			targetAudioSourceCount = 0;
		
		
	}

	public void PlayBGM(string name) {
		AudioData newTemp;
		
		if( AudioDatas.TryGetValue(name, out newTemp)){

			targetBGMAudio.Stop();
			targetBGMAudio.clip = newTemp.audioClip;
			targetBGMAudio.loop = true;
			targetBGMAudio.Play();
			
		}
		else{
			Debug.Log("BGM Sound failed!!");
			return;
		}
		
	}


	public void PlayHumanSound(string name) {

		// A new voice line is refused while one is playing. The line played last can't play again
		// unless it is reload, critical hit or headshot.
		if( targetHumanAudio.isPlaying || (_humanSound == name && 
		                                         name!="human_reload" &&
		                                         name!="human_criticalhit" &&
		                                         name!="human_headshot") ){
			return;
		}
		
		AudioData newTemp;
		if( AudioDatas.TryGetValue(name, out newTemp)){
			targetHumanAudio.Stop();
			targetHumanAudio.clip = newTemp.audioClip;
			targetHumanAudio.Play();
			
		}
		else{
			Debug.Log("BGM Sound failed!!");
		}
		
		// Recorded even when the clip wasn't found, so a missing name still blocks its own repeat.
		_humanSound = name;
	}

	public void SetMusicVol(float val) {
		targetBGMAudio.volume = val/10;
	}

	public void SetSoundvol(float val) {
		// Writes exactly ten effect sources, matching the ten-slot rotation in PlaySound.
		for(int i=0; i<10; i++)
			targetAudios[i].volume = val/10;
		
		targetHumanAudio.volume = val/10;
	}


}
