/*
 * Records a tree of timed, nested sections of the frame-sync logic and writes it, with a text
 * summary, to a file. EnableFrameProfiler fills a fixed pool of entities, takes one as Root and
 * starts a session. Each BeginProfiler takes the next pooled entity, stamps it with the logic
 * frame and a start timestamp and makes it the current node. Each EndProfiler stores the elapsed
 * milliseconds and climbs back to the parent, so Begin and End calls must pair up like brackets.
 * Save writes the Builder text, pool usage, FightTotalUseTime and the tree as JSON, then ends the
 * session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Text;
using FrameSync;
using MMLib;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class FrameProfilerManager : HUSingleton<FrameProfilerManager>
{
    #region 属性

    /// <summary>
    /// Free text that Save writes under the "Final：" heading; EnableFrameProfiler empties it.
    /// </summary>
    public StringBuilder Builder = new StringBuilder();
    /// <summary>
    /// EnableFrameProfiler resets the prefix to empty, so it must be set after enabling to appear
    /// in the saved file name.
    /// </summary>
    public string FileNamePrefix { set { m_strFileNamePrefix = value; } }

    /// <summary>
    /// Save writes it as FightUseTime and EnableFrameProfiler zeroes it; nothing in this class adds
    /// to it.
    /// </summary>
    public int FightTotalUseTime { get; set; }
    
    #endregion
    
    #region 变量

    /// <summary>
    /// 对象池最大数量
    /// </summary>
    protected const int DEFAULT_ENTITY_MAX_COUNT = 10240;

    /// <summary>
    /// 帧数据路径
    /// </summary>
    public const string PROFILER_PATH = "";

    /// <summary>
    /// 对象池当前索引
    /// </summary>
    protected int m_nAllocEntityIndex;

    /// <summary>
    /// 帧数据对象
    /// </summary>
    protected ProfilerEntity m_CurrentEntity;

    /// <summary>
    /// 计时器频率
    /// </summary>
    protected long m_nStopwatchFrequency;

    /// <summary>
    /// 计时器相对频率的增量时间
    /// </summary>
    protected float m_fStopwatchDeltaTime;

    /// <summary>
    /// 对象池
    /// </summary>
    protected ProfilerEntity[] m_EntityBufferArray;

    /// <summary>
    /// 根节点
    /// </summary>
    protected ProfilerEntity m_Root;

    /// <summary>
    /// 节点深度
    /// </summary>
    protected int m_nEntityDepth;

    protected bool m_EnableFrameProfiler;
    /// <summary>
    /// Ensures the pool-full warning is logged only once per session.
    /// </summary>
    protected bool m_bExceedAllocEntityMax;
    
    /// <summary>
    /// Counts Begin calls that got no entity because the pool was full, so their matching End calls
    /// can be absorbed without moving m_CurrentEntity.
    /// </summary>
    protected int m_nEntityFakeDepth;

    protected string m_strFileNamePrefix;
    #endregion
    
    #region 对象池
    /// <summary>
    /// 开启对象池
    /// </summary>
    [Conditional("ENABLE_FRAME_PROFILER")]
    public void EnableFrameProfiler()
    {
        UnityEngine.Debug.Log("-------------开始记录帧数据------------");
        
        m_nStopwatchFrequency = Stopwatch.Frequency;
        // Milliseconds per Stopwatch tick: at 10,000,000 ticks per second this is 0.0001, so
        // 50,000 elapsed ticks become 5 ms in EndProfiler.
        m_fStopwatchDeltaTime = 1000.0f / m_nStopwatchFrequency;
        // Every entity is created up front so sections allocate nothing; Root takes index 0, which
        // leaves 10239 entities for sections.
        m_EntityBufferArray = new ProfilerEntity[DEFAULT_ENTITY_MAX_COUNT];
        for (int nIndex = 0; nIndex < DEFAULT_ENTITY_MAX_COUNT; ++nIndex)
        {
            m_EntityBufferArray[nIndex] = new ProfilerEntity();
        }

        m_nAllocEntityIndex = 0;
        m_Root = AllocEntity();
        m_Root.strEntityName = "Root";
        m_nEntityDepth = 0;

        m_CurrentEntity = m_Root;
        m_EnableFrameProfiler = true;

        m_bExceedAllocEntityMax = false;
        Builder.Length = 0;

        m_nEntityFakeDepth = 0;

        m_strFileNamePrefix = string.Empty;

        FightTotalUseTime = 0;
    }

    /// <summary>
    /// 计时标签
    /// </summary>
    /// <param name="strTitle">标题</param>
    /// <param name="strMsg">信息</param>
    /// <param name="nValue">可携带int值</param>
    [Conditional("ENABLE_FRAME_PROFILER")]
    public void BeginProfiler(string strTitle, string strMsg, int nValue1 = 0, int nValue2 = 0, string strValue1 = "", string strValue2 = "")
    {
        // The Conditional attribute compiles calls out unless ENABLE_FRAME_PROFILER is defined;
        // with it defined, nothing is recorded until a session is enabled.
        if (!m_EnableFrameProfiler)
        {
            return;
        }

        var EntityChild = AllocEntity();
        // When the pool is full, AllocEntity has already raised the fake depth, so the matching
        // EndProfiler is swallowed there and the tree stays consistent.
        if (EntityChild == null)
        {
            return;
        }

        ++m_nEntityDepth;
        EntityChild.strEntityName = strTitle;
        EntityChild.strEntityMsg = strMsg;
        EntityChild.nFrameCount = FrameSyncManager.Instance.LogicFrameCount;
        EntityChild.nValue1 = nValue1;
        EntityChild.nValue2 = nValue2;
        EntityChild.strValue1 = strValue1;
        EntityChild.strValue2 = strValue2;
        EntityChild.Stack = GetStackTraceModelName();
        EntityChild.nStartTime = Stopwatch.GetTimestamp();
        // A pooled entity starts with an empty child list before it is attached under the current
        // node.
        EntityChild.EntityChild.Clear();
        
        m_CurrentEntity.AddChild(EntityChild);
        
        // The new entity becomes the parent of nested Begin calls until its own EndProfiler.
        m_CurrentEntity = EntityChild;
    }

    [Conditional("ENABLE_FRAME_PROFILER")]
    public void AddProfiler(string strTitle, string strMsg, int nValue1 = 0, int nValue2 = 0, string strValue1 = "", string strValue2 = "")
    {
        if (!m_EnableFrameProfiler)
        {
            return;
        }
    }
    
    /// <summary>
    /// 统计结束
    /// </summary>
    [Conditional("ENABLE_FRAME_PROFILER")]
    public void EndProfiler()
    {
        if (!m_EnableFrameProfiler)
        {
            return;
        }

        // Ends that match Begins dropped for lack of pool space are consumed here and never touch
        // the tree.
        if (m_nEntityFakeDepth > 0)
        {
            m_nEntityFakeDepth--;
            return;
        }

        var EntityChild = m_CurrentEntity;
        EntityChild.fUseTime = (Stopwatch.GetTimestamp() - EntityChild.nStartTime) * m_fStopwatchDeltaTime;
        --m_nEntityDepth;

        // Climbing back means the next Begin attaches a sibling of this entity.
        m_CurrentEntity = EntityChild.EntityParent;
    }

    /// <summary>
    /// 分配对象
    /// </summary>
    /// <returns></returns>
    protected ProfilerEntity AllocEntity()
    {
        // The index never goes down within a session, so each pooled entity is handed out at most
        // once per EnableFrameProfiler.
        if (m_nAllocEntityIndex >= DEFAULT_ENTITY_MAX_COUNT)
        {
            m_nEntityFakeDepth++;
            if (!m_bExceedAllocEntityMax)
            {
                m_bExceedAllocEntityMax = true;
                MMLogger.LogWarning("帧数据超过最大数量：" + DEFAULT_ENTITY_MAX_COUNT);
            }

            // 不在收集
            return null;
        }

        var Entry = m_EntityBufferArray[m_nAllocEntityIndex];
        m_nAllocEntityIndex++;
        return Entry;
    }

    #endregion

    #region 统计数据

    /// <summary>
    /// 保存统计数据
    /// </summary>
    [Conditional("ENABLE_FRAME_PROFILER")]
    public void Save()
    {
        if (!m_EnableFrameProfiler)
        {
            return;
        }

        var strTimeNow = System.DateTime.Now.ToString("yyMMdd_HHmmss");
        var strSavePath = GetSavePath();
        if (!Directory.Exists(strSavePath))
        {
            Directory.CreateDirectory(strSavePath);
        }

        // A prefix of "Fight" gives "Fight_" followed by the yyMMdd_HHmmss time; with no prefix
        // the name is the time alone.
        var strFileName = m_strFileNamePrefix;
        if (!string.IsNullOrEmpty(strFileName))
        {
            strFileName += "_";
        }

        strFileName += strTimeNow;

        var strFilePath = string.Format("{0}/{1}.txt", strSavePath, strFileName);

        var profilerEntityData = new ProfilerEntityData();
        profilerEntityData.LoadData(m_Root);
        string strJson = string.Empty;
        // If serialization fails, the text summary is still written, with the word exception in
        // place of the JSON.
        try
        {
            strJson = MMJsonHelper.Serialize(profilerEntityData, true);
        }
        catch (Exception)
        {
            strJson = "exception";
        }
        // Passing false overwrites any existing file of that name, which can only happen when two
        // saves fall in the same second.
        using (var writer = new StreamWriter(strFilePath, false, Encoding.UTF8))
        {
            writer.WriteLine("Final：");
            writer.WriteLine(Builder.ToString());
            writer.WriteLine($"AllocEntityCount: {this.m_nAllocEntityIndex} / {DEFAULT_ENTITY_MAX_COUNT }");
            writer.WriteLine("FightUseTime: " + FightTotalUseTime );
            writer.WriteLine(strJson);
        }
        
        Debug.Log("---帧数据保存: " + strFilePath);

        // This ends the session; later Begin and End calls are ignored until EnableFrameProfiler
        // runs again.
        m_EnableFrameProfiler = false;
    }

    /// <summary>
    /// 获取保存路径
    /// </summary>
    /// <returns></returns>
    public string GetSavePath()
    {
        // Files are grouped into one folder per hour; under the Windows editor the folder sits in
        // the project root beside Assets, and elsewhere under the persistent data path.
        var strTimeNow = System.DateTime.Now.ToString("yyMMdd_HH");
        if (UnityEngine.Application.platform == RuntimePlatform.WindowsEditor)
        {
            return Path.GetFullPath(Application.dataPath + "/../FrameProfilerData/" + strTimeNow);
        }

        return Path.GetFullPath(Application.persistentDataPath + "/Profiler/" + strTimeNow);
    }

    [Conditional("PROFILER_UNITY"), Conditional("PROFILER_UWA")]
    public void BeginSample(string name)
    {
    }

    [Conditional("PROFILER_UNITY"), Conditional("PROFILER_UWA")]
    public void EndSample()
    {
    }

    #endregion

    #region 堆栈

    protected const string STACK_TRACE_FILTERD_NAME = "ResponseWrite,ResponseWriteError,BeginProfiler,AddProfiler";
    protected const string STACK_TRACE_LAST_METHOD = "InternalInvoke";
    protected string m_strStackTrackInfo;

    public string GetStackTraceModelName()
    {
        return string.Empty;
    }

    #endregion
}
