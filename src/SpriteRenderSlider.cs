/*
 * Shrinks a SpriteRenderer's width from 1 to 0 over maxTime seconds, then calls onTimeEnd once.
 * The renderer is looked up lazily by Init.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class SpriteRenderSlider : MonoBehaviour
{

    public delegate void OnTimeEnd(GameObject go);
    public OnTimeEnd onTimeEnd;

    public float maxTime = 1.0f;
    public float passTime = 0f;
    /// <summary>
    /// Starts out paused, so nothing moves until StartTime(true).
    /// </summary>
    public bool pause = true;
    private SpriteRenderer spRender;
    bool bInited = false;
    void Init()
    {
        if (bInited)
            return;
        bInited = true;
        spRender = this.gameObject.GetComponent<SpriteRenderer>();
    }
    // Use this for initialization
    void Awake () {
        Init();
    }
	
    /// <summary>
    /// StartTime(false) does nothing. It neither resumes nor restarts.
    /// </summary>
    public void StartTime(bool bRestart)
    {
        if(bRestart)
        {
            passTime = 0;
            pause = false;
        }
    }
    public void Stop()
    {
        pause = true;
    }
    public void Reset()
    {
        // Init is guarded, so spRender is fetched even if Reset runs before Awake.
        Init();
        this.pause = true;
        this.passTime = 0;
        this.spRender.size = new Vector2(1.0f, 1.0f);
    }
	// Update is called once per frame
	void Update () {
        if(pause==false)
        {
            passTime += Time.deltaTime;
            if (passTime >= maxTime)
            {
                pause = true;
                // The bar ends at exactly zero width, and time stops at the same moment.
                this.spRender.size = new Vector2(0, 1.0f);
                if (onTimeEnd != null)
                    onTimeEnd(this.gameObject);
            }
            else
            {
                // For example, maxTime 4 and passTime 1 give a width of 0.75.
                this.spRender.size = new Vector2(1.0f - (passTime / maxTime), 1.0f);
            }
        }
	}
}
