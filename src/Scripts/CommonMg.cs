/*
 * Keeps one sound manager across scene loads: Instance() finds or creates it, and Awake adds two
 * AudioSources (effects, and looping music), loads every AudioClip in the Resources "sound" folder
 * into a map keyed by clip name, and sets both volumes from saved 0-10 values.
 */
using UnityEngine;
using System.Collections.Generic;

// 메뉴 쪽 사운드 관리 (인게임의 SoundMgr 에 해당)
public class CommonMg : MonoBehaviour {

	public static CommonMg CommonMgBase = null;

	public AudioSource SoundAudio;
	public AudioSource MusicAudio;

	private Dictionary<string, AudioClip> AudioDatas = new Dictionary<string, AudioClip>();

	public static CommonMg Instance() {
		if( CommonMgBase == null ) {
			CommonMgBase = FindObjectOfType( typeof(CommonMg) ) as CommonMg;

			if( CommonMgBase == null ) {
				GameObject obj = new GameObject( "CommonMg" );
				CommonMgBase = obj.AddComponent( "CommonMg" ) as CommonMg;
			}
		}
		return CommonMgBase;
	}

	private void Awake() {
		DontDestroyOnLoad( gameObject );
		SoundAudio = gameObject.AddComponent( "AudioSource" ) as AudioSource;
		MusicAudio = gameObject.AddComponent( "AudioSource" ) as AudioSource;
		MusicAudio.loop = true;

		foreach( Object item in Resources.LoadAll( "sound", typeof(AudioClip) ) ) {
			AudioDatas[item.name] = item as AudioClip;
		}

		SetMusicVol( EasySave.loadInt( "MusicVol" ) );
		SetSoundvol( EasySave.loadInt( "SoundVol" ) );
	}

	public void PlaySound( string _name ) {
		AudioClip clip;
		// A name with no loaded clip plays nothing and raises no error.
		if( AudioDatas.TryGetValue( _name, out clip ) ) {
			SoundAudio.PlayOneShot( clip );
		}
	}

	public void SetMusicVol( int _vol ) {
		// Volume is on a 0-10 scale: 7 gives 0.7.
		MusicAudio.volume = _vol / 10.0f;
	}

	public void SetSoundvol( int _vol ) {
		SoundAudio.volume = _vol / 10.0f;
	}
}
