/*
 * A count-up stopwatch that, while playing, adds frame time to curTime and writes it to a Text on
 * the same GameObject with reservedDecimal places and an "s" suffix. Pasue stops counting, ReStart
 * resets to zero and plays, and SetCurrentTime refreshes the label even while stopped.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Timekeeping : MonoBehaviour
{
    private float curTime = 0.0f;

	private bool bPlay=false;

	private Text textLabel;

    public int reservedDecimal = 0;
  
	// Use this for initialization
    private void Awake()
    {
        if (textLabel == null)
        {
            textLabel = transform.GetComponent<Text>();

			
            
        }
    }
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(bPlay)
		{
         curTime += Time.deltaTime;
		
			// A reservedDecimal of 1 builds the format "f1", so 3.46 seconds shows "3.5s".
			string curTimeString = curTime.ToString(string.Format("f{0}",reservedDecimal));
		

            if (textLabel == null)
            {
                textLabel = transform.GetComponent<Text>();
            }
			textLabel.text = curTimeString + "s";
		}
	}

	public  void SetCurrentTime(float time)

	{
		
		
	   curTime =time;

		string curTimeString = curTime.ToString(string.Format("f{0}",reservedDecimal));
		

        if (textLabel == null)
        {
            textLabel = transform.GetComponent<Text>();
        }
        textLabel.text = curTimeString + "s";
			
		

	}

	public  float GetCurrentTime()

	{
		
		
		return curTime;
	}

	public void Play()

	{

		bPlay=true;

	}

	public void Pasue()
	{


		bPlay=false;

	}

	public void ReStart()

	{
		// Resets without touching the label; Update rewrites it on the next frame because Play
		// sets bPlay.
		curTime=0.0f;

		Play();

	}

}
