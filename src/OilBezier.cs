/*
 * Drops a coin-like object at a randomly jittered start point and plays its falling animation. It
 * then moves the object in a straight line to an end point and reports arrival to Lua. setBezier
 * schedules StartPlayAnimation, which schedules StartBezier, which lets Update run the move. After
 * arrival, clearOilBezierData resets the state, so setBezier must be called again before reuse.
 */
using UnityEngine;
using UI.Controller;
using NetGameCommon;
using sluaAux;
using SLua;

[CustomLuaClass]
internal class OilBezier : MonoBehaviour
{

    private bool _bStart = false;
    private Vector3 _startpos = Vector3.zero;
    private Vector3 _endpos = Vector3.zero;
    private float _nTime = 0;
    private float _nJourney = 0f;
    private float _nTotalTime = 0;
    private float _nStayTime = 0f;
    public  bool _bLastOil = false;
    private void Awake()
    {
        transform.Find("Icon").GetComponent<Animator>().enabled = false;
    }
    /// <summary>
    /// 设置金币飞行数据
    /// </summary>
    public void setBezier(Vector3 startPos, Vector3 endPos, int nIndex,float nTime,float nStayTime,int totalCount)
    {
        // The coin whose index equals totalCount is flagged as last; the flag is cleared again
        // after the Lua callback.
        if(nIndex == totalCount)
        {
            // 盒子里面最后的金币
            _bLastOil = true;
        }
        int maxPosRange = totalCount;
        int maxWidth    = totalCount;
        System.Random ra_seed = new System.Random(System.Guid.NewGuid().GetHashCode()); 
        // Next(-n, n) excludes n, so with totalCount 10 the offset runs from -0.10 to 0.09 per
        // axis after the division below.
        float rand_x = ra_seed.Next(-maxPosRange, maxPosRange);
        float rand_y = ra_seed.Next(-maxWidth, maxWidth);
        // 随机起点的X 和 Y方向的位置偏移
        float offset_x = rand_x / 100.0f;
        float offset_y = rand_y / 100.0f;
        // The two-argument constructor sets z to 0.
        startPos = new Vector3(startPos.x + offset_x, startPos.y + offset_y);
        _startpos = startPos;
        _endpos = endPos;
        Vector3 v1 = _startpos;
        v1.z = 0;
        Vector3 v2 = _endpos;
        v2.z = 0;
        _nJourney = Vector3.Distance(v1, v2);
        // Travel time is the XY distance at 3 units per second, so a distance of 6 gives 2
        // seconds.
        _nTotalTime = _nJourney / 3f;
        _nStayTime = nStayTime;
        // Coins start staggered: index 3 with nTime 0.1 starts after 0.3 seconds.
        Invoke("StartPlayAnimation", nIndex * nTime);
    }
    /// <summary>
    /// 开始播发动画
    /// </summary>
    void StartPlayAnimation()
    {
        Vector3 pos = Vector3.zero;
        transform.Find("Icon").localPosition = new Vector3(pos.x, pos.y + 30, transform.Find("Icon").localPosition.z);
        transform.position = new Vector3(_startpos.x, _startpos.y, this.transform.position.z);
        Animator ani = transform.Find("Icon").GetComponent<Animator>();
        ani.enabled = true;
        ani.Rebind();
        ani.Play("jinbidiaoluoAnimation");
        Invoke("StartBezier", _nStayTime);
    }
    void changeFreameSpeed()
    {
    }

    /// <summary>
    /// 开始贝塞尔曲线运动
    /// </summary>
    private void StartBezier()
    {
        _bStart = true;
    }
    /// <summary>
    /// 更新方法
    /// </summary>
    void Update()
    {
        if (_bStart)
        {
            Vector3 pos = Vector3.zero;
            _nTime += Time.deltaTime;
            pos = Vector3.Lerp(_startpos, _endpos, _nTime / _nTotalTime);
            transform.position = new Vector3(pos.x, pos.y, this.transform.position.z);
            // Lerp clamps its fraction at 1, so once _nTime passes _nTotalTime, pos equals the end
            // point and this test passes.
            if (Mathf.Abs(pos.x - _endpos.x) <= 0.01 && Mathf.Abs(pos.y - _endpos.y) <= 0.01)
            {
                // 如果合理退回到终点，清空数据
                clearOilBezierData();
            }
        }
    }
    /// <summary>
    /// 清理金币飞行数据
    /// </summary>
    private void clearOilBezierData()
    {
        // Lua is notified before the reset, so it can still read _bLastOil and the positions;
        // CancelInvoke then drops any pending scheduled step.
        UIManager.CallLuaFuncCall("OilBehaviorComplete", this.gameObject);
        _startpos = Vector3.zero;
        _endpos = Vector3.zero;
        _bStart = false;
        this._nTime = 0;
        this._nStayTime = 0f;
        _bLastOil = false;
        CancelInvoke();
    }
}
