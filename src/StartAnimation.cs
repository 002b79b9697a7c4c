/*
 * Plays the opening story as a chain of animated frames with a three-part soundtrack. The same
 * script sits on the story root and on each frame. On the root, Start fits the skip button and the
 * backdrop sprites to the screen. On a frame, hide resets it, moves it 100 units right and slides
 * the next frame in; the last frame shows a loading screen for 3 s and then brings back the main
 * layer. showAnimation starts the chain and its music, and stopAnimation skips it.
 */
using UnityEngine;

public class StartAnimation : MonoBehaviour {
	public GameObject[] starts ;
	public Animator blackA;
	public Transform loading;
	public Transform mainLayer;
	public Transform player;
    public Transform skipBtn;
    public Transform[] needAdaptations;
    public AudioSource storyAudio;
    public AudioSource mainAudio;
    public AudioClip bgm1;
    public AudioClip bgm2;
    public AudioClip bgm3;
    float win_x;
    float win_y;
    /// <summary>
    /// Screen size is divided by these, so win_x = 3.6 gives an x scale of 3.6 / 3.2 = 1.125.
    /// </summary>
    float dev_x = 3.2f;
    float dev_y = 4.8f;
    public bool canShowLoading = true;
    // Use this for initialization
    void Start () {
        win_x = GlobalVariable.win_x;
        win_y = GlobalVariable.win_y;
        
        if (transform.name == "story")
        {
            skipBtn.position = new Vector3(skipBtn.position.x, -win_y + 0.5f, skipBtn.position.z);
            for (int i = 0; i < needAdaptations.Length; i++)
            {
                needAdaptations[i].localScale = new Vector3(win_x / dev_x, win_y / dev_y, 1);
            }
        }
        
        
    }


    void hide(){

		// Frames are hidden by moving 100 units along x and shown by moving back, so every hide
		// and show must use the same offset.
		GetComponent<Animator>().SetTrigger("reSet");
		transform.localPosition += new Vector3(100,0,0);

		// The frame name picks the next frame: "black A" reveals starts[0], and "start2" to
		// "start6" reveal starts[1] to starts[5], so starts needs six entries in that order.
		if(transform.name == "black A"){
			starts[0].GetComponent<Animator>().SetTrigger("isShow");
			starts[0].transform.localPosition -= new Vector3(100,0,0);
		}else if(transform.name == "start2"){
			starts[1].GetComponent<Animator>().SetTrigger("isShow");
			starts[1].transform.localPosition -= new Vector3(100,0,0);
		}else if(transform.name == "start3"){
			starts[2].GetComponent<Animator>().SetTrigger("isShow");
			starts[2].transform.localPosition -= new Vector3(100,0,0);
		}else if(transform.name == "start4"){
			starts[3].GetComponent<Animator>().SetTrigger("isShow");
			starts[3].transform.localPosition -= new Vector3(100,0,0);   
		}else if(transform.name == "start5"){
			starts[4].GetComponent<Animator>().SetTrigger("isShow");
			starts[4].transform.localPosition -= new Vector3(100,0,0);
		}else if(transform.name == "start6"){
			starts[5].GetComponent<Animator>().SetTrigger("isShow");
			starts[5].transform.localPosition -= new Vector3(100,0,0);
		}else if(transform.name == "start7"){
            // start7 hides the whole parent and, unless stopAnimation cleared canShowLoading,
            // shows the loading screen for 3 seconds.
            transform.parent.localPosition += new Vector3(100,0,0);
            if(canShowLoading){
                loading.position = new Vector3(0,0,-4);
                Invoke("loadingEnd",3);
            }
		}

	}



	void loadingEnd(){
		loading.position = new Vector3(-30,0,-4);
		mainLayer.position = new Vector3(0,0,0);
		player.position = new Vector3(0,0,0);
        
    }


    public void showAnimation(){
        blackA.transform.localPosition -= new Vector3(100, 0, 0);
        blackA.SetTrigger("isShow");
        // Music order is bgm1 now, bgm2 0.8 s later, and bgm3 277.4 s after bgm2 starts; stopMusic
        // follows 0.8 s after that and switches back to mainAudio.
        playMusic1();
        Invoke("playMusic2", 0.8f);
        // This is set again here because stopAnimation clears it.
        canShowLoading = true;
    }


    public void stopAnimation()
    {
        
        for (int i = 0; i < 6; i++)
        {

            // A frame whose local x is not exactly 100 counts as visible, so it is reset and moved
            // 100 along world x.
            if (starts[i].transform.localPosition.x != 100)
            {
                starts[i].GetComponent<Animator>().SetTrigger("reSet");
                starts[i].transform.position += new Vector3(100, 0, 0);
            }
            
            // Clearing this keeps start7 from opening the loading screen if its hide still runs.
            canShowLoading = false;
            
        }
        
    }


    public void playMusic1()
    {
        // Each music step does nothing unless the "audio" preference is 0, so mainAudio keeps
        // playing when sound is off.
        if (PlayerPrefs.GetInt("audio") == 0)
        {
            if (mainAudio)
            {
                mainAudio.Stop();
            }

            if (storyAudio)
            {
                storyAudio.clip = bgm1;
                storyAudio.Play();
            }
            
        }
            
    }



    public void playMusic2()
    {
        if (PlayerPrefs.GetInt("audio") == 0)
        {
            if (storyAudio)
            {
                storyAudio.clip = bgm2;
                storyAudio.Play();
                // playMusic3 is scheduled only when storyAudio exists and audio is on, so
                // otherwise the chain stops here.
                Invoke("playMusic3", 277.4f);
            }
            
        }

    }



    public void playMusic3()
    {
        if (PlayerPrefs.GetInt("audio") == 0)
        {
            if (storyAudio){
                storyAudio.clip = bgm3;
                storyAudio.Play();
                Invoke("stopMusic", 0.8f);
            }
            

        }
    }


    public void stopMusic()
    {
        // With no name, this also drops any pending loadingEnd or music step on this component.
        CancelInvoke();
        if (mainAudio)
        {
            mainAudio.Play();
        }
        if (storyAudio)
        {
            storyAudio.Stop();
        }
    }





}
