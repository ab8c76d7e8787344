/*
 * Sits between the views and the data: it creates the local settings, the file data, the selection
 * state and the edit-operation object, exposes their values through read-only properties, and
 * computes times, speeds and the differences between section 0 and section 1. Every change to the
 * data follows the same order: save an undo step first, change the data, then raise the matching
 * event so the views redraw. openFile builds a new operation object, so edit history never carries
 * over from one file to the next. The reading methods turn any missing point into 0 instead of
 * failing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static WelteRel.ylHstDs;

namespace WelteRel
{
/// <summary>
/// The controller every view and form holds: it owns the local settings, the loaded file, the
/// selection, the edit history and the algorithms, and tells the views through its events.
/// </summary>
public class lanveVexCCtrl
{
    /// <summary>
    /// Created with an empty path and this controller; m_localCfg and saveCfg both go through it.
    /// </summary>
    private lanveVexCConfig _config;
    private ylHstCData _hstData;
    private ylHstCState _hstState;
    /// <summary>
    /// Built over _hstData and _hstState by ref, so it edits the same data and selection this
    /// controller exposes; openFile replaces it.
    /// </summary>
    private ylHstCOperate _operate;
    private ylHstCAlgorithm _algorithm = new ylHstCAlgorithm();
    /// <summary>
    /// Set only after the call on _hstData returns, so it stays empty until a file has been opened
    /// or saved.
    /// </summary>
    private string _curFileName = "";

    /// <summary>
    /// Toggled by changeSmoothParam, which then raises the result and output events.
    /// </summary>
    public bool isCurveSmooth = false;

    /// <summary>
    /// Both selection lists are created before anything reads them, so the selection getters have
    /// lists to work on from the start.
    /// </summary>
    public lanveVexCCtrl()
    {
        _config = new lanveVexCConfig("", this);
        _hstData = new ylHstCData();
        _hstState = new ylHstCState(this);
        _hstState.m_SelectDepths = new List<float>();
        _hstState.m_SelectSectIdxs = new List<int>();
        _operate = new ylHstCOperate(ref _hstData, ref _hstState, this);
    }

    #region 事件
    /// <summary>
    /// Carries the depth setCurSelectDepthList ends on: the last depth of the new list, or 0 when
    /// the list is empty.
    /// </summary>
    public class updateDepthEventArgs : EventArgs
    {
        public float depth;
        public updateDepthEventArgs(float depth) { this.depth = depth; }
    }
    /// <summary>
    /// The differences between the two sections at one depth; all zero where there is no point.
    /// </summary>
    public class updateCrossInfoEventArgs : EventArgs
    {
        public float depth;
        public float diffV;
        public float diffT;
        public float diffL;
        /// <summary>
        /// When depthTransToIdx gives a negative index the three differences keep their default 0.
        /// Example: diffL 100 mm over diffT 20 µs gives diffV 5.
        /// </summary>
        public updateCrossInfoEventArgs(lanveVexCCtrl ctrl, float depth)
        {
            this.depth = depth;
            int idx = ctrl.depthTransToIdx(depth);
            if (idx >= 0)
            {
                diffV = ctrl.getDiffVelocity(idx);
                diffT = ctrl.getDiffTime(idx);
                diffL = ctrl.getDiffLength(idx);
            }
        }
    }
    /// <summary>
    /// These argument classes carry no data, so a handler must read what it needs from the
    /// controller.
    /// </summary>
    public class updateDataCfgEventArgs : EventArgs { }
    public class alreadyUndoEventArgs : EventArgs { }
    public class alreadyRedoEventArgs : EventArgs { }
    public class adjFirstTimeEventArgs : EventArgs { }
    public class refreshUIEventArgs : EventArgs { }
    public class updatePointWidgetEventArgs : EventArgs { }
    public class updateListWaveWidgetEventArgs : EventArgs { }
    public class updateResultWigetEventArgs : EventArgs { }
    public class updateOutputWigetEventArgs : EventArgs { }
    public class updateHstResultSoilEventArgs : EventArgs { }
    public class updateMiseringSoilEventArgs : EventArgs { }

    public delegate void updateDepthEventHandler(object sender, updateDepthEventArgs e);
    public delegate void updateCrossInfoEventHandler(object sender, updateCrossInfoEventArgs e);
    public delegate void updateDataCfgEventHandler(object sender, updateDataCfgEventArgs e);
    public delegate void alreadyUndoEventHandler(object sender, alreadyUndoEventArgs e);
    public delegate void alreadyRedoEventHandler(object sender, alreadyRedoEventArgs e);
    public delegate void adjFirstTimeEventHandler(object sender, adjFirstTimeEventArgs e);
    public delegate void refreshUIEventHandler(object sender, refreshUIEventArgs e);
    public delegate void updatePointWidgetEventHandler(object sender, updatePointWidgetEventArgs e);
    public delegate void updateListWaveWidgetEventHandler(object sender, updateListWaveWidgetEventArgs e);
    public delegate void updateResultWigetEventHandler(object sender, updateResultWigetEventArgs e);
    public delegate void updateOutputWigetEventHandler(object sender, updateOutputWigetEventArgs e);
    public delegate void updateHstResultSoilEventHandler(object sender, updateHstResultSoilEventArgs e);
    public delegate void updateMiseringSoilEventHandler(object sender, updateMiseringSoilEventArgs e);

    /// <summary>
    /// Every event below is raised with ?.Invoke, so an event with no subscriber is skipped.
    /// </summary>
    public event updateDepthEventHandler updateDepthEvent;
    public event updateCrossInfoEventHandler updateCrossInfoEvent;
    public event updateDataCfgEventHandler updateDataCfgEvent;
    public event alreadyUndoEventHandler alreadyUndoEvent;
    public event alreadyRedoEventHandler alreadyRedoEvent;
    public event adjFirstTimeEventHandler adjFirstTimeEvent;
    public event refreshUIEventHandler refreshUIEvent;
    public event updatePointWidgetEventHandler updatePointWidgetEvent;
    public event updateListWaveWidgetEventHandler updateListWaveWidgetEvent;
    public event updateResultWigetEventHandler updateResultWigetEvent;
    public event updateOutputWigetEventHandler updateOutputWigetEvent;
    public event updateHstResultSoilEventHandler updateHstResultSoilEvent;
    public event updateMiseringSoilEventHandler updateMiseringSoilEvent;

    /// <summary>
    /// Raised after every point edit and wave correction, even when the edit reports that it did
    /// nothing.
    /// </summary>
    private void dataChanged()
    {
        updateDataCfgEvent?.Invoke(this, new updateDataCfgEventArgs());
    }
    private void pointWidgetChanged()
    {
        updatePointWidgetEvent?.Invoke(this, new updatePointWidgetEventArgs());
    }
    private void listWaveWidgetChanged()
    {
        updateListWaveWidgetEvent?.Invoke(this, new updateListWaveWidgetEventArgs());
    }
    /// <summary>
    /// Public so callers can force a full redraw; adjMainWndListWaveMode uses it after switching
    /// the list display mode.
    /// </summary>
    public void refreshUI()
    {
        refreshUIEvent?.Invoke(this, new refreshUIEventArgs());
    }
    #endregion

    #region 数据
    /// <summary>
    /// Each getter reads through to _hstData on every call, so after openFile they show the new
    /// file without any rebinding.
    /// </summary>
    public ylHstFileDataStructure m_hstData { get { return _hstData.m_hstData; } }
    public List<ylHstSectDataStructure> m_sectData { get { return _hstData.m_sectData; } }
    public ylHstCfgDataStructure m_config { get { return _hstData.m_DataConfig; } }
    public CPstJobParam m_JobSetting { get { return _hstData.m_JobSetting; } }
    /// <summary>
    /// judgeWave and the wave corrections return at once while this is false.
    /// </summary>
    public bool m_hasData { get { return _hstData.m_loadDataStatus; } }
    public string m_curFileName { get { return _curFileName; } }
    public lanveVexCConfig.CHstLocalConfig m_localCfg { get { return _config.m_HstLocalCfg; } }
    public ylHstCAlgorithm m_algorithm { get { return _algorithm; } }
    /// <summary>
    /// Read from the current operation object, which openFile replaces.
    /// </summary>
    public int m_UndoOpCnt { get { return _operate.m_undoOpCnt; } }
    public int m_RedoOpCnt { get { return _operate.m_RedoOpCnt; } }

    /// <summary>
    /// 打开测试文件：清空选择和操作历史，选中第一个深度。失败时抛出异常。
    /// </summary>
    public void openFile(string fileName)
    {
        // If this throws, nothing below runs, so the file name, operation object and selection of
        // the previous file are left as they were.
        _hstData.openFile(fileName);
        _curFileName = fileName;
        // Replacing the operation object replaces the undo and redo history it held.
        _operate = new ylHstCOperate(ref _hstData, ref _hstState, this);
        _hstState.m_SelectDepths.Clear();
        // Only section 0 is looked at; its first point's destDepth becomes the current depth when
        // it has points.
        if (m_sectData[0].points.Count > 0)
        {
            _hstState.curSelectDepth = m_sectData[0].points[0].destDepth;
        }
    }

    /// <summary>
    /// 另存测试文件，此后以新文件名为当前文件。
    /// </summary>
    public void saveFile(string fileName)
    {
        // A save that throws leaves the previous name current.
        _hstData.saveFile(fileName);
        _curFileName = fileName;
    }

    /// <summary>
    /// 保存本地显示设置
    /// </summary>
    public bool saveCfg()
    {
        return _config.saveCfg();
    }
    #endregion

    #region 选择
    /// <summary>
    /// The same list object held in the state; setCurSelectDepthList refills it in place instead of
    /// replacing it.
    /// </summary>
    public List<float> m_SelectDepths { get { return _hstState.m_SelectDepths; } }
    /// <summary>
    /// The last selected depth, 0 while nothing is selected.
    /// </summary>
    public float curSelectDepth { get { return m_SelectDepths.Count == 0 ? 0 : _hstState.curSelectDepth; } }
    /// <summary>
    /// -1 while nothing is selected, otherwise the grid index that depthTransToIdx gives for
    /// curSelectDepth.
    /// </summary>
    public int curSelectDepthIdx
    {
        get { return m_SelectDepths.Count == 0 ? -1 : depthTransToIdx(curSelectDepth); }
    }

    /// <summary>
    /// The input is copied first so that passing m_SelectDepths itself still works: without the
    /// copy, Clear would empty the source before AddRange reads it.
    /// </summary>
    public void setCurSelectDepthList(List<float> depths)
    {
        List<float> copy = new List<float>(depths);
        m_SelectDepths.Clear();
        m_SelectDepths.AddRange(copy);
        float depth = copy.Count > 0 ? copy.Last() : 0;
        updateDepthEvent?.Invoke(this, new updateDepthEventArgs(depth));
    }

    /// <summary>
    /// The differences are worked out when the caller constructs the arguments, not here.
    /// </summary>
    public void UpdateCrossInfo(updateCrossInfoEventArgs e)
    {
        updateCrossInfoEvent?.Invoke(this, e);
    }

    /// <summary>
    /// Linear search with a tolerance of 1e-5 rather than ==, because depths are floats; the first
    /// match wins, -1 when none. Example: 12.300001 matches 12.3.
    /// </summary>
    public int findDepthIdxInDepths(float depth, List<float> depths)
    {
        for (int i = 0; i < depths.Count; i++)
        {
            if (Math.Abs(depths[i] - depth) < 1e-5)
            {
                return i;
            }
        }
        return -1;
    }
    #endregion

    #region 深度网格
    /// <summary>
    /// Grid lookups and depth formatting are passed to _hstData unchanged.
    /// </summary>
    public int depthTransToIdx(float depth) { return _hstData.depthTransToIdx(depth); }
    public List<int> depthTransToIdx(List<float> depths) { return _hstData.depthTransToIdx(depths); }
    public float formatDepth(float depth, int sect) { return _hstData.formatDepth(depth, sect); }
    public float getTheoreticTopDepth(int sect) { return _hstData.getTheoreticTopDepth(sect); }
    #endregion

    #region 读数
    /// <summary>
    /// Any section or index outside the lists gives null, which the reading methods below turn into
    /// 0.
    /// </summary>
    private CPstPointData point(int sect, int idx)
    {
        if (sect < 0 || sect >= m_sectData.Count) return null;
        List<CPstPointData> points = m_sectData[sect].points;
        return (idx >= 0 && idx < points.Count) ? points[idx] : null;
    }

    /// <summary>
    /// 声时（µs）：t 不为 -1 时就是 t，否则为测点延时 + TimeIndex × 采样间隔；没有测点时为 0。
    /// </summary>
    public float getTime(int sect, int idx, float t = -1)
    {
        // -1 means no override; any other t, even 0 or a negative value, is returned without
        // looking at the point.
        if (t != -1) return t;
        CPstPointData p = point(sect, idx);
        if (p == null) return 0;
        // Example: delay 10 µs, TimeIndex 200 and interval 0.5 µs give 10 + 200 × 0.5 = 110 µs.
        return p.delay + p.TimeIndex * p.interval;
    }

    /// <summary>
    /// 声速（km/s）= 管间距（mm）/ 声时（µs），声时不为正时为 0。
    /// </summary>
    public float getVelocity(int sect, int idx, float t = -1)
    {
        CPstPointData p = point(sect, idx);
        float time = getTime(sect, idx, t);
        // A zero or negative time would divide by zero or give a negative speed, so both give 0.
        // Example: pipe spacing 550 mm over 110 µs gives 5 km/s.
        if (p == null || time <= 0) return 0;
        return p.pipeSpacing / time;
    }

    /// <summary>
    /// 声时差：CH1-3 减 CH1-2
    /// </summary>
    public float getDiffTime(int idx)
    {
        // A missing point counts as time 0 through getTime, so this difference is not guarded;
        // getDiffVelocity checks it before dividing.
        return getTime(1, idx) - getTime(0, idx);
    }

    /// <summary>
    /// 跨距差：CH1-3 减 CH1-2（mm）
    /// </summary>
    public float getDiffLength(int idx)
    {
        CPstPointData p12 = point(0, idx);
        CPstPointData p13 = point(1, idx);
        // Either point missing gives 0 rather than half a difference.
        if (p12 == null || p13 == null) return 0;
        return p13.pipeSpacing - p12.pipeSpacing;
    }

    /// <summary>
    /// 岩体声速 = 跨距差 / 声时差，声时差为 0 时为 0。
    /// </summary>
    public float getDiffVelocity(int idx)
    {
        float diffT = getDiffTime(idx);
        // Below 1e-6 the time difference counts as zero. Example: spacings 550 and 650 mm with
        // times 110 and 130 µs give 100 / 20 = 5.
        if (Math.Abs(diffT) < 1e-6) return 0;
        return getDiffLength(idx) / diffT;
    }

    /// <summary>
    /// 剖面所有波形的最大幅值，全为 0 时为 1。
    /// </summary>
    public float getSectDataMax(int sect)
    {
        // Peak of the absolute sample values over every point; the fallback 1 means dividing by
        // the result never divides by zero.
        float max = 0;
        foreach (CPstPointData p in m_sectData[sect].points)
        {
            foreach (float v in p.data)
            {
                max = Math.Max(max, Math.Abs(v));
            }
        }
        return max > 0 ? max : 1;
    }

    /// <summary>
    /// 按增益归一化后的最大幅值：各测点峰值 × iGapNormalizedVal / 增益 的最大者，全为 0 时为 1。
    /// </summary>
    public float getSectDataNormalizedMax(int sect)
    {
        float max = 0;
        int normalized = m_localCfg.ListWigetProperties.iGapNormalizedVal;
        foreach (CPstPointData p in m_sectData[sect].points)
        {
            // Points with gain 0 are skipped so the division below never runs with it. Example:
            // peak 0.8, iGapNormalizedVal 20 and gain 40 give 0.8 × 20 / 40 = 0.4.
            if (p.gain == 0) continue;
            float peak = 0;
            foreach (float v in p.data)
            {
                peak = Math.Max(peak, Math.Abs(v));
            }
            max = Math.Max(max, peak * normalized / p.gain);
        }
        return max > 0 ? max : 1;
    }

    /// <summary>
    /// 剖面各测点延时的最小值和最大值
    /// </summary>
    public void getDelayNormalizedMax(int sect, ref float min, ref float max)
    {
        List<CPstPointData> points = m_sectData[sect].points;
        // Min and Max throw on an empty sequence, so an empty section sets both to 0 first.
        if (points.Count == 0)
        {
            min = max = 0;
            return;
        }
        min = points.Min(p => p.delay);
        max = points.Max(p => p.delay);
    }
    #endregion

    #region 判读
    /// <summary>
    /// 手动设定首波声时：TimeIndex 取最近的采样点（限在数据之内），首波峰随之重找。
    /// </summary>
    public void setFirstTime(int sect, int idx, float t)
    {
        CPstPointData p = point(sect, idx);
        // A missing point, no samples or a non-positive interval returns before any undo step is
        // saved; the interval check guards the division below.
        if (p == null || p.data.Count == 0 || p.interval <= 0) return;
        _operate.saveOperate();
        // Example: t 110, delay 10 and interval 0.5 give (110 − 10) / 0.5 = 200; a t before the
        // delay rounds negative and is clamped to 0, one past the record to the last sample.
        int timeIndex = (int)Math.Round((t - p.delay) / p.interval);
        p.TimeIndex = Math.Max(0, Math.Min(timeIndex, p.data.Count - 1));
        // Recomputed from the clamped index, so it can differ from t by up to half an interval, or
        // more where the clamp applied.
        p.firstTime = getTime(sect, idx);
        findFirstAmp(p);
        adjFirstTimeEvent?.Invoke(this, new adjFirstTimeEventArgs());
    }

    /// <summary>
    /// 自动判读：mode 0 为一个剖面的一个测点，mode 2 为所有剖面的所有测点。首个超过判限值的采样点为首波，
    /// 其后的第一个峰为首波峰；没有采样点超过判限值的测点不变。
    /// </summary>
    public void judgeWave(int mode, int sect, int idx)
    {
        // With no data no undo step is saved and no event is raised.
        if (!m_hasData) return;
        _operate.saveOperate();
        for (int s = 0; s < m_sectData.Count; s++)
        {
            for (int i = 0; i < m_sectData[s].points.Count; i++)
            {
                // Any mode other than 2 judges only the point at sect and idx; when that index is
                // outside the lists no point changes, but the undo step and the event still
                // happen.
                if (mode == 2 || (s == sect && i == idx))
                {
                    judgePoint(s, i);
                }
            }
        }
        adjFirstTimeEvent?.Invoke(this, new adjFirstTimeEventArgs());
    }

    private void judgePoint(int sect, int idx)
    {
        CPstPointData p = m_sectData[sect].points[idx];
        // The threshold is compared with the absolute value, so a negative arrival counts too.
        // Example: with limit 0.1, samples 0.02, -0.05, -0.15 put TimeIndex at 2.
        float limit = m_localCfg.PointWigetProperties.fJudgeLiminalVal;
        for (int k = 0; k < p.data.Count; k++)
        {
            if (Math.Abs(p.data[k]) > limit)
            {
                p.TimeIndex = k;
                p.firstTime = getTime(sect, idx);
                findFirstAmp(p);
                return;
            }
        }
    }

    /// <summary>
    /// Climbs from TimeIndex while the next sample's magnitude is not smaller, stopping at the
    /// first peak of |data| or the last sample. Both callers only come here with TimeIndex inside
    /// data. Example: magnitudes 0.15, 0.4, 0.7, 0.6 from TimeIndex give firstAmpIndex TimeIndex +
    /// 2.
    /// </summary>
    private void findFirstAmp(CPstPointData p)
    {
        int k = p.TimeIndex;
        while (k + 1 < p.data.Count && Math.Abs(p.data[k + 1]) >= Math.Abs(p.data[k]))
        {
            k++;
        }
        p.firstAmpIndex = k;
        // Same time formula as getTime, applied to the peak index; firstAmpVal keeps the sample's
        // sign.
        p.firstAmpTime = p.delay + k * p.interval;
        p.firstAmpVal = p.data[k];
    }

    /// <summary>
    /// Only stores the threshold and redraws the point view; existing judgements stay until
    /// judgeWave runs again.
    /// </summary>
    public void adjJudgeLiminalVal(float val)
    {
        m_localCfg.PointWigetProperties.fJudgeLiminalVal = val;
        pointWidgetChanged();
    }
    #endregion

    #region 显示设置
    /// <summary>
    /// The result is never below min; when min is greater than max, min is returned.
    /// </summary>
    private static float bound(float v, float min, float max)
    {
        return Math.Max(min, Math.Min(max, v));
    }

    public void adjPointWaveValAmp(int ch, float val)
    {
        lanveVexCConfig.CPointWigetProperties p = m_localCfg.PointWigetProperties;
        // Example: with a range of 0.5 to 10, a request of 20 is stored as 10.
        val = bound(val, p.fMinValAmpMultiple, p.fMaxValAmpMultiple);
        // ch 0 writes fCH12ValAmpMultiple; every other value writes fCH13ValAmpMultiple.
        if (ch == 0)
            p.fCH12ValAmpMultiple = val;
        else
            p.fCH13ValAmpMultiple = val;
        pointWidgetChanged();
    }

    public void adjPointWaveStyle()
    {
        lanveVexCConfig.CPointWigetProperties p = m_localCfg.PointWigetProperties;
        // The enum's count member is the modulus, so the style wraps to 0 after the last. Example:
        // if the count were 3, style 2 would become 0.
        p.iShowStyle = (p.iShowStyle + 1) % (int)lanveVexCConfig.CPointWigetProperties.eShowStyle.eShowStyleCnt;
        pointWidgetChanged();
    }

    public void adjListWaveStyle()
    {
        lanveVexCConfig.CListWigetProperties p = m_localCfg.ListWigetProperties;
        p.iShowStyle = (p.iShowStyle + 1) % (int)lanveVexCConfig.CListWigetProperties.eShowStyle.eShowStyleCnt;
        listWaveWidgetChanged();
    }

    /// <summary>
    /// 波列振幅倍数；两个剖面共用一个倍数，ch 不区分。
    /// </summary>
    public void adjListWaveValAmp(int ch, float val)
    {
        lanveVexCConfig.CListWigetProperties p = m_localCfg.ListWigetProperties;
        p.fValAmpMultiple = bound(val, p.fMinValAmpMultiple, p.fMaxValAmpMultiple);
        listWaveWidgetChanged();
    }

    public void adjListWaveSpacingAmp(float val)
    {
        lanveVexCConfig.CListWigetProperties p = m_localCfg.ListWigetProperties;
        p.fSpacingMultiple = bound(val, p.fMinSpacingMultiple, p.fMaxSpacingMultiple);
        listWaveWidgetChanged();
    }

    /// <summary>
    /// 波列图与数据表切换，主窗口在 refreshUI 时换显示。
    /// </summary>
    public void adjMainWndListWaveMode()
    {
        lanveVexCConfig.CMainWndProperties p = m_localCfg.MainWndProperties;
        // Wraps the same way as the wave styles, so the main window alternates between its display
        // modes.
        p.ListWidgetShowMode = (p.ListWidgetShowMode + 1) % (int)lanveVexCConfig.CMainWndProperties.eListWidgetShowMode.eListWidgetShowModeCnt;
        refreshUI();
    }

    public void changeSmoothParam()
    {
        // Each call flips the flag, so two calls restore the earlier state.
        isCurveSmooth = !isCurveSmooth;
        updateResultWigetEvent?.Invoke(this, new updateResultWigetEventArgs());
        updateOutputWigetEvent?.Invoke(this, new updateOutputWigetEventArgs());
    }

    public void setResultWigetProperties(lanveVexCConfig.CResultWigetProperties param)
    {
        m_localCfg.ResultWigetProperties = param;
        updateResultWigetEvent?.Invoke(this, new updateResultWigetEventArgs());
    }

    public void setOutputWigetProperties(lanveVexCConfig.COutputWigetProperties param)
    {
        m_localCfg.OutputWigetProperties = param;
        updateOutputWigetEvent?.Invoke(this, new updateOutputWigetEventArgs());
    }
    #endregion

    #region 编辑
    /// <summary>
    /// Copying saves no undo step and raises no event.
    /// </summary>
    public bool copyOperate(List<float> depths)
    {
        return _operate.copyOperate(depths);
    }

    /// <summary>
    /// Saves for undo, runs the edit through ylHstCOperate and tells the views.
    /// </summary>
    private bool editPoints(Func<bool> edit)
    {
        _operate.saveOperate();
        bool done = edit();
        dataChanged();
        return done;
    }

    public bool pastePointData(List<float> depths) { return editPoints(() => _operate.pastePointData(depths)); }

    public bool insertPointData(float depth) { return editPoints(() => _operate.insertPointData(depth)); }

    public bool deletePointData(List<float> depths)
    {
        // ylHstCOperate deletes from the last depth back, so it takes them shallow to deep.
        List<float> ascending = depths.OrderBy(d => d).ToList();
        return editPoints(() => _operate.deletePointData(ascending));
    }

    public bool cleanPointData(List<float> depths) { return editPoints(() => _operate.cleanPointData(depths)); }

    /// <summary>
    /// The event is raised whether or not there was anything to undo.
    /// </summary>
    public bool undoOperate()
    {
        bool done = _operate.undoOperate();
        alreadyUndoEvent?.Invoke(this, new alreadyUndoEventArgs());
        return done;
    }

    public bool redoOperate()
    {
        bool done = _operate.redoOperate();
        alreadyRedoEvent?.Invoke(this, new alreadyRedoEventArgs());
        return done;
    }

    public void setHstResultSoilLayer(List<CHstResultSoilLayer> layers)
    {
        _operate.saveOperate();
        // The undo step is saved before the layers are replaced; unlike the point edits,
        // updateDataCfgEvent is not raised, only the soil event.
        m_hstData.hstResultSoilLayer = ylHstCAlgorithm.Clone(layers);
        updateHstResultSoilEvent?.Invoke(this, new updateHstResultSoilEventArgs());
    }

    public void setMiseringSoilLayer(List<CMiseringSoilLayer> layers)
    {
        _operate.saveOperate();
        m_hstData.miseringSoilLayer = ylHstCAlgorithm.Clone(layers);
        updateMiseringSoilEvent?.Invoke(this, new updateMiseringSoilEventArgs());
    }

    /// <summary>
    /// The correction parameters come from the file's own settings: the digital filter when
    /// jobSetting.digitalFilter is on, and deviceInfo.sysAmend.amendTime for both sections.
    /// </summary>
    private void setAmendParam()
    {
        CPstJobParam job = m_JobSetting;
        ylHstCOperate.CHstAmendParam param = _operate.m_amendParam;
        // A filter side is on only when the file's filter switch is on and its cutoff is positive.
        // Example: highPass 0 leaves the high-pass off even with digitalFilter set.
        param.digitalFilter.isHf = job.digitalFilter && job.highPass > 0;
        // The cutoffs are cast to int, dropping any fraction.
        param.digitalFilter.HfVal = (int)job.highPass;
        param.digitalFilter.isLf = job.digitalFilter && job.lowPass > 0;
        param.digitalFilter.LfVal = (int)job.lowPass;
        // Both sections get the same delay correction from the device settings.
        param.timeAmend[0] = param.timeAmend[1] = m_config.deviceInfo.sysAmend.amendTime;
    }

    /// <summary>
    /// Saves for undo, takes the parameters from the file and runs the operation on both sections.
    /// </summary>
    private void amendWave(Action<int> operation)
    {
        if (!m_hasData) return;
        _operate.saveOperate();
        // Runs after the undo save and before the operation, so each run uses the parameters of
        // the file loaded now.
        setAmendParam();
        // Section 0 first, then section 1; the operation receives the section number.
        operation(0);
        operation(1);
        dataChanged();
    }

    /// <summary>
    /// 两个剖面按文件的滤波参数滤波
    /// </summary>
    public void filterWave() { amendWave(_operate.filterWave); }

    /// <summary>
    /// 两个剖面按文件的延时修正移动时间零点
    /// </summary>
    public void timeAmend() { amendWave(_operate.timeAmend); }

    /// <summary>
    /// 两个剖面恢复原始波形
    /// </summary>
    public void recoverWave() { amendWave(_operate.recoverWave); }
    #endregion
}
}
