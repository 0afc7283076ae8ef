/*
 * Explodes an enemy sphere while a bomb is active. LateUpdate reads the UIBomp flag, switches to
 * the bomb material and stops _ArmySphere movement. It then plays a sprite-sheet animation and
 * schedules destruction 0.8 seconds later. With no bomb active, the sphere keeps its normal
 * material.
 */
using UnityEngine;

public class bomp : MonoBehaviour
{
    private float myTime = 0;//累计时间
    private bool _isplay = false;//是否在播放
    private int index;

    private _UIBomp _uib;
    private GameObject _uibom;

    public Material _matbomp;
    public Material _mat;

    private void Start()
    {
        _uibom = GameObject.Find("UIBomp");
        _uib = _uibom.transform.GetComponent<_UIBomp>();
    }

    private void LateUpdate()
    {
        _isplay = _uib._Isbomp;

        if (_isplay)
        {
            gameObject.renderer.material = _matbomp;
            gameObject.GetComponent<_ArmySphere>().enabled = false;
        }
        else
        {
            gameObject.renderer.material = _mat;
        }

        if (_isplay)
        {
            // The returned flag lasts only until the next LateUpdate reloads it from _Isbomp.
            _isplay = bom(4, 4, 0, 0, 10, 10, 1.6f);
            Destroy(gameObject, 0.8f);

        }

    }

    public bool bom(int columnSize,int rowSize,int colFrameStart,int rowFrameStart,int totalFrames,int framesPerSecond,float totalTime)
    {
        myTime += Time.deltaTime;


        // Once accumulated time passes totalTime, playback stops and the timer resets; a totalTime
        // of 0 means no limit.
        if (totalTime != 0 && myTime >totalTime)//累计时间大于播放时间自动停止播放，当总时间是0没有这个效果
        {
            _isplay = false;//设置为停止播放
            myTime = 0;//累计时间设置为0
            return _isplay;//返回_isplay
        }


        // The frame follows global Time.time, so the first frame shown depends on when the bomb
        // fires. E.g. time 1.23 at 10 fps gives round(12.3) = 12, and 12 mod 10 = 2. That is
        // column 2, row 0, offset (0.5, 0.75) with size 0.25.
        index = Mathf.RoundToInt(Time.time * framesPerSecond);//从0开始第index开始取纹理，framesPerSecond 为每秒播放数
        index %= (totalFrames);//total-1是总共的序列
        Vector2 size = new Vector2((1.0F / columnSize) , (1.0F / rowSize));//计算uv值
        int u = index % columnSize;//索引列数
        int v = Mathf.RoundToInt (index / columnSize);//索引行数
        Vector2 offset = new Vector2((u  + colFrameStart) * size.x, 1.0F - size.y - (v  + rowFrameStart) * size.y);//偏移纹理值

        renderer.material.mainTextureOffset = offset;//改变材质uv属性
        renderer.material.mainTextureScale = size ;//改变材质uv属性
        return true;
    }
}
