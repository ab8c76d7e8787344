/*
 * Edits the loaded per-section point data in ylHstCData: it copies, inserts, pastes, deletes and
 * clears points by depth, restores or filters waveforms, and shifts their time zero. Two sections
 * are handled together, with section 0 paired with the clipboard's CH12 list and section 1 with
 * CH13. The public insert, list delete and paste methods end with resetPointDepth, so both
 * sections share one evenly spaced depth grid. Undo and redo keep whole cloned snapshots of the
 * file data, amend parameters and selected depth, capped by maxOperateCnt. undoOperate returns
 * only to what saveOperate captured, so an edit can be undone only if saveOperate ran before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static WelteRel.ylHstDs;

namespace WelteRel
{
public class ylHstCOperate
{
    /// <summary>
    /// Supplies m_algorithm for filterWave and getTime for timeAmend.
    /// </summary>
    private lanveVexCCtrl _parent;
    /// <summary>
    /// Undo and redo write into m_hstData on this object and into curSelectDepth on _hstState.
    /// </summary>
    private ylHstCData _hstData;
    private ylHstCState _hstState;

    /// <summary>
    /// Cap on undo snapshots; saveOperate and redoOperate drop the oldest entry when the list grows
    /// past it.
    /// </summary>
    private readonly int maxOperateCnt = 5;
    private List<COperateBuf> undoDataBuf = new List<COperateBuf>();
    private List<COperateBuf> redoDataBuf = new List<COperateBuf>();

    /// <summary>
    /// Clipboard filled by copyOperate and read by the insert and paste methods; it is empty until
    /// a copy succeeds.
    /// </summary>
    private CCopyBuf _cpyBuf = new CCopyBuf();
    /// <summary>
    /// Current filter and time-zero settings; they are snapshotted with the data, so undo and redo
    /// restore them too.
    /// </summary>
    private CHstAmendParam _amendParam = new CHstAmendParam();

    public ylHstCOperate(ref ylHstCData hstData, ref ylHstCState hstState, lanveVexCCtrl parent)
    {
        this._parent = parent;
        this._hstData = hstData;
        this._hstState = hstState;
    }

    public int m_undoOpCnt
    {
        get
        {
            return undoDataBuf.Count;
        }
    }

    public int m_RedoOpCnt
    {
        get
        {
            return redoDataBuf.Count;
        }
    }

    public CHstAmendParam m_amendParam
    {
        set { _amendParam = value; }
        get { return _amendParam; }
    }

    /// <summary>
    /// 保存历史操作数据
    /// </summary>
    public void saveOperate()
    {
        // With no data loaded there is nothing to snapshot, so the call is ignored.
        if (!_hstData.m_loadDataStatus) return;

        COperateBuf buf = new COperateBuf();
        // Reads the last selected depth; the ylHstCState getter throws if the selection is empty.
        buf.curSelectDepth = _hstState.curSelectDepth;
        buf.fileData = ylHstCAlgorithm.Clone(_hstData.m_hstData);
        buf.amendParam = ylHstCAlgorithm.Clone(_amendParam);

        undoDataBuf.Add(buf);
        // The oldest snapshot sits at index 0, so it is the one dropped.
        if (undoDataBuf.Count > maxOperateCnt)
        {
            undoDataBuf.RemoveAt(0);
        }
    }

    /// <summary>
    /// 撤销操作
    /// </summary>
    /// <returns></returns>
    public bool undoOperate()
    {
        // Nothing saved: returns false and leaves the data untouched.
        if (undoDataBuf.Count == 0) return false;

        COperateBuf buf = new COperateBuf();
        if (redoDataBuf.Count > maxOperateCnt)
        {
            redoDataBuf.RemoveAt(0);
        }
        // The current state goes to the redo list before it is overwritten, so redoOperate can
        // come back to it.
        buf.curSelectDepth = _hstState.curSelectDepth;
        buf.fileData = ylHstCAlgorithm.Clone(_hstData.m_hstData);
        buf.amendParam = ylHstCAlgorithm.Clone(_amendParam);
        redoDataBuf.Add(buf);            

        // Restores the newest snapshot; setting curSelectDepth also clears the rest of a
        // multi-depth selection.
        buf = undoDataBuf[undoDataBuf.Count - 1];
        _hstState.curSelectDepth = buf.curSelectDepth;
        _hstData.m_hstData = ylHstCAlgorithm.Clone(buf.fileData);
        _amendParam = ylHstCAlgorithm.Clone(buf.amendParam);
        undoDataBuf.RemoveAt(undoDataBuf.Count - 1);
        return true;
    }

    /// <summary>
    /// 恢复
    /// </summary>
    /// <returns></returns>
    public bool redoOperate()
    {
        // Mirror of undoOperate: the current state is pushed onto the undo list, then the newest
        // redo snapshot is restored and removed.
        if (redoDataBuf.Count == 0) return false;

        COperateBuf buf = new COperateBuf();
        if (undoDataBuf.Count > maxOperateCnt)
        {
            undoDataBuf.RemoveAt(0);
        }
        buf.curSelectDepth = _hstState.curSelectDepth;
        buf.fileData = ylHstCAlgorithm.Clone(_hstData.m_hstData);
        buf.amendParam = ylHstCAlgorithm.Clone(_amendParam);
        undoDataBuf.Add(buf);

        buf = redoDataBuf[redoDataBuf.Count - 1];
        _hstState.curSelectDepth = buf.curSelectDepth;
        _hstData.m_hstData = ylHstCAlgorithm.Clone(buf.fileData);
        _amendParam = ylHstCAlgorithm.Clone(buf.amendParam);
        redoDataBuf.RemoveAt(redoDataBuf.Count - 1);
        return true;
    }

    /// <summary>
    /// 复制指定深度数据
    /// </summary>
    /// <param name="sourceDepth">需要复制的数据的深度</param>
    /// <returns></returns>
    public bool copyOperate(List<float> sourceDepth)
    {
        // Cleared before any check, so a failed copy leaves an empty clipboard, and insert and
        // paste then return false.
        _cpyBuf = new CCopyBuf();

        if (!_hstData.m_loadDataStatus) return false;
        List<ylHstSectDataStructure> sect = _hstData.m_sectData;
        List<int> sourceIndex = _hstData.depthTransToIdx(sourceDepth);

        // No index for the requested depths: nothing is copied.
        if (sourceIndex.Count == 0)
        {
            return false;
        }

        // Each index copies the point from both sections, so pointsCH12 and pointsCH13 stay
        // parallel and bufCnt, which counts CH12, fits both; order follows the index list.
        for (int i = 0; i < sourceIndex.Count; i++)
        {
            CPstPointData curPoint = ylHstCAlgorithm.Clone(sect[0].points[sourceIndex[i]]);
            _cpyBuf.pointsCH12.Add(curPoint);
            curPoint = ylHstCAlgorithm.Clone(sect[1].points[sourceIndex[i]]);
            _cpyBuf.pointsCH13.Add(curPoint);
        }

        return true;
    }

    /// <summary>
    /// 插入一点的数据到目标位置
    /// </summary>
    /// <param name="destDepth"></param>
    /// <returns></returns>
    public bool insertPointData(float destDepth)
    {
        if (!_cpyBuf.already)
        {
            return false;
        }

        // Section 0 goes first, then section 1; each call restores the clipboard at its end, so
        // both calls see the same copied points.
        insertPointData(0, destDepth);
        insertPointData(1, destDepth);

        // Both sections are renumbered onto one depth grid that starts at section 0's first point.
        resetPointDepth();

        return true;
    }

    /// <summary>
    /// 删除指定深度的数据
    /// </summary>
    /// <param name="depthList"></param>
    /// <returns></returns>
    public bool deletePointData(List<float> depthList)
    {
        if (depthList.Count == 0) return false;
        // The views and resetPointDepth need at least one point, so every point is not deleted.
        if (_hstData.depthTransToIdx(depthList).Distinct().Count() >= _hstData.m_sectData[0].points.Count) return false;
        // Each depth is pulled from both sections, and the per-section overload shifts the
        // neighbouring points; resetPointDepth then rebuilds all depths.
        for (int i = depthList.Count - 1; i >= 0; i--)
        {
            deletePointData(0, depthList[i]);
            deletePointData(1, depthList[i]);
        }

        resetPointDepth();

        return true;
    }

    /// <summary>
    /// 拔出指定点的数据
    /// </summary>
    /// <param name="sectNo"></param>
    /// <param name="depth"></param>
    /// <returns></returns>
    public bool deletePointData(int sectNo, float depth)
    {
        // After resetPointDepth, points run from larger to smaller destDepth, so start is the
        // largest depth and end the smallest; depths are compared with a tolerance of 0.00001.
        ylHstSectDataStructure sect = _hstData.m_sectData[sectNo];
        if (sect.points.Count == 0) return false;

        float start = sect.points[0].destDepth;
        float end = sect.points[sect.points.Count - 1].destDepth;
        // The job setting's move value divided by 1000 is the depth step between points.
        float move = _hstData.m_DataConfig.jobSetting.move/1000f;

        //首先判断是不是下方起拔，是的话 直接所有点向下平移
        if (depth < (end - 0.00001))
        {
            // Depth shallower than every point: nothing is removed, and every point's destDepth
            // and sourDepth drop by one step, rounded to 5 decimals.
            for (int i = 0; i < sect.points.Count; i++)
            {
                sect.points[i].destDepth = (float)Math.Round( (sect.points[i].destDepth - move),5) ;
                sect.points[i].sourDepth = (float)Math.Round( (sect.points[i].sourDepth - move),5);
            }
        }
        else if (!(depth > (start + 0.00001)))
        {
            //如果是上方拔点 大于所有点，则什么也不做 ，反之 去掉该点，后续点向下位移
            for (int i = sect.points.Count - 1; i >= 0; i--)
            {
                // Walking from the end keeps RemoveAt from skipping points not yet visited.
                // Example with step 0.1 and points 10.0, 9.9, 9.8: deleting 9.9 removes that
                // point, moves 10.0 to 9.9 and leaves 9.8, so no gap remains.
                if (Math.Abs(depth - sect.points[i].destDepth) < 0.00001) //移除
                {
                    sect.points.RemoveAt(i);
                }
                else if (depth < sect.points[i].destDepth) //向下移
                {
                    sect.points[i].destDepth = (float)Math.Round( sect.points[i].destDepth - move,5);
                    sect.points[i].sourDepth = (float)Math.Round( sect.points[i].sourDepth - move,5);
                }
            }
        }

        // Also reached when depth is deeper than every point, in which case nothing changed; false
        // comes only from an empty section.
        return true;
    }

    /// <summary>
    /// 将复制的点粘贴至指定的位置
    /// </summary>
    /// <param name="destDepth"></param>
    /// <returns></returns>
    public bool pastePointData(List<float> destDepth)
    {
        if (!_cpyBuf.already) return false;

        // A single depth starts a run, and the float overload pastes all buffered points one step
        // apart from it; otherwise depths pair with buffered points in order.
        if (destDepth.Count == 1)
        {
            pastePointData(0, destDepth.Last());
            pastePointData(1, destDepth.Last());
        }
        else
        {
            pastePointData(0, destDepth);
            pastePointData(1, destDepth);
        }

        // Rebuilds both sections' depths on top of the per-point depths the paste just set.
        resetPointDepth();

        return true;
    }

    /// <summary>
    /// 清除指定位置的点的波形
    /// </summary>
    /// <param name="depthList"></param>
    /// <returns></returns>
    public bool cleanPointData(List<float> depthList)
    {
        // Zeroes the same depths in both sections and returns true even when no depth matched.
        cleanPointData(0, depthList);
        cleanPointData(1, depthList);

        return true;
    }

    public bool cleanPointData(int sectIdx, List<float> depthList)
    {
        List<int> pointsIdx = _hstData.depthTransToIdx(depthList);

        if (pointsIdx.Count == 0) return false;
        List<ylHstSectDataStructure> sectList = _hstData.m_sectData;
        // Only samples are zeroed; point count, depths and backupData stay, so recoverWave can
        // bring the waveform back.
        for (int i = pointsIdx.Count - 1; i >= 0; i--)
        {
            CPstPointData point = sectList[sectIdx].points[pointsIdx[i]];
            for (int j = 0; j < point.data.Count; j++)
            {
                point.data[j] = 0;
            }
        }

        return true;
    }

    public void recoverWave(int sectNo)
    {
        List<ylHstSectDataStructure> sect = _hstData.m_sectData;
        // An out-of-range section index is ignored.
        if (sectNo < 0 || sectNo >= sect.Count) return;
        List<CPstPointData> points = sect[sectNo].points;

        // Each point's samples are replaced by the contents of its backupData, which undoes
        // zeroing, filtering and time shifts made to data.
        for (int i = 0; i < sect[sectNo].points.Count; i++)
        {
            points[i].data.Clear();
            points[i].data.AddRange(points[i].backupData);
        }
    }

    public void recoverWave(int sectNo,int depthIdx)
    {
        List<ylHstSectDataStructure> sect = _hstData.m_sectData;
        if (sectNo < 0 || sectNo >= sect.Count) return;
        // An out-of-range section or point index leaves everything as it is.
        if (depthIdx < 0 || depthIdx >= sect[sectNo].points.Count) return;

        List<CPstPointData> points = sect[sectNo].points;
        points[depthIdx].data.Clear();
        points[depthIdx].data.AddRange(points[depthIdx].backupData);
    }


    /// <summary>
    /// 按滤波参数滤波
    /// </summary>
    public void filterWave(int sectNo)
    {
        List<ylHstSectDataStructure> sect =  _hstData.m_sectData;
        List<CPstPointData> points = sect[sectNo].points;

        // The filter switches and values come from the amend parameters, so undo and redo restore
        // them along with the data.
        CDigitalFilter digitalFilter = _amendParam.digitalFilter;

        // sectNo must be a valid section index. Each point is filtered with its own sample
        // interval, low-pass before high-pass when both are on.
        for (int i = 0; i < points.Count; i++)
        {
            CPstPointData curPoint=points[i];

            if (digitalFilter.isLf)
            {
                _parent.m_algorithm.lowPassFilter(curPoint.data, curPoint.interval, digitalFilter.LfVal);
            }
            if (digitalFilter.isHf)
            {
                _parent.m_algorithm.highPassFilter(curPoint.data, curPoint.interval, digitalFilter.HfVal);
            }
        }
    }

    /// <summary>
    /// 调整时间零点
    /// </summary>
    /// <param name="sectNo"></param>
    public void timeAmend(int sectNo)
    {
        List<ylHstSectDataStructure> sect = _hstData.m_sectData;
        List<CPstPointData> points = sect[sectNo].points;

        // The offset is divided by the job's sample interval and truncated toward zero; for
        // example, 2.5 over an interval of 1 gives a 2-sample shift, and -2.5 gives -2.
        float timeAmend = _amendParam.timeAmend[sectNo];
        int amendPointCnt= (int)(timeAmend/_hstData.m_JobSetting.interval);

        // The shift works on the current samples, so calling this again with the same value moves
        // them again.
        for (int i = 0; i < points.Count; i++)
        {
            CPstPointData curPoint = points[i];
            timeAmendPoint(ref curPoint, amendPointCnt);
            // firstTime is recomputed by the parent after the samples and indexes have moved.
            curPoint.firstTime = _parent.getTime(sectNo, i, -1);
        }
    }

    public void timeAmendPoint(ref CPstPointData point, int amendPointCnt)
    {
        // A positive count moves samples toward index 0 and zeroes the tail: data a,b,c,d,e with a
        // count of 2 becomes c,d,e,0,0.
        if (amendPointCnt > 0)
        {
            for (int i = 0; i < point.data.Count - amendPointCnt; i++)
            {
                point.data[i] = point.data[i + amendPointCnt];
            }
            //往前后面的数据不管

            for (int i = point.data.Count - amendPointCnt; i < point.data.Count; i++)
            {
                point.data[i] = 0;
            }
        }
        else if (amendPointCnt < 0)
        {
            // The loop copies down to index -amendPointCnt, and the next loop zeroes the slots
            // before it.
            for (int i = point.data.Count - 1; i >= (-amendPointCnt); i--)
            {
                // With a count of -2, a,b,c,d,e becomes 0,0,a,b,c; copying from the end reads each
                // source before it is overwritten.
                point.data[i] = point.data[i + amendPointCnt];
            }

            for (int i = -amendPointCnt - 1; i >= 0; i--)
            {
                point.data[i] = 0;
            }
        }

        //时间指针更新
        point.TimeIndex = point.TimeIndex - amendPointCnt;
        // The index follows the samples and is clamped to the data range; for example, TimeIndex 1
        // with a shift of 2 becomes -1 and then 0.
        point.TimeIndex = Math.Max(point.TimeIndex, 0);
        point.TimeIndex = Math.Min(point.TimeIndex, point.data.Count - 1);

        //首波更新
        point.firstAmpIndex = point.firstAmpIndex - amendPointCnt;
        // Same shift and clamp as TimeIndex.
        point.firstAmpIndex = Math.Max(point.firstAmpIndex, 0);
        point.firstAmpIndex = Math.Min(point.firstAmpIndex, point.data.Count-1);

    }

    #region private
    /// <summary>
    /// Rebuilds both sections from section 0's first depth, one step shallower per index, and keeps
    /// each section's source-to-dest gap. Both sections must have the same point count and at least
    /// one point.
    /// </summary>
    private void resetPointDepth()
    {
        List<ylHstSectDataStructure> sect = _hstData.m_sectData;

        float ch12Gap = sect[0].sourStartDepth - sect[0].destStartDepth;
        float ch13Gap = sect[1].sourStartDepth - sect[1].destStartDepth;

        float startDepth = sect[0].points[0].destDepth;
        float move = _hstData.m_JobSetting.move / 1000f;

        sect[0].sourStartDepth = startDepth + ch12Gap;
        sect[0].destStartDepth = startDepth;

        sect[1].sourStartDepth = startDepth + ch13Gap;
        sect[1].destStartDepth = startDepth;

        for (int i = 0; i < sect[0].points.Count; i++)
        {
            // Both sections use section 0's formatDepth. Example: first depth 10.0, step 0.1, gaps
            // 0.5 and 0.3: point 2 gets destDepth formatDepth(9.8), and its sourDepth adds 0.5 in
            // section 0 and 0.3 in section 1.
            sect[0].points[i].destDepth = _hstData.formatDepth(startDepth - i * move, 0);
            sect[1].points[i].destDepth = _hstData.formatDepth(startDepth - i * move, 0);

            sect[0].points[i].sourDepth = ch12Gap + sect[0].points[i].destDepth;
            sect[1].points[i].sourDepth = ch13Gap + sect[1].points[i].destDepth;

            sect[0].points[i].index = i;
            sect[1].points[i].index = i;
        }
    }
    /// <summary>
    /// 查找插入点位
    /// </summary>
    /// <param name="sectNo"></param>
    /// <param name="destDepth"></param>
    /// <returns>点位索引号</returns>
    private int findInsertIdx(int sectNo, float destDepth)
    {
        //对深度进行格式化处理，向指定单位值靠近
        destDepth = _hstData.formatDepth(destDepth, sectNo);

        ylHstSectDataStructure sect = _hstData.m_sectData[sectNo];
        float move = _hstData.m_JobSetting.move / 1000f;

        // Returns -n when destDepth is n steps deeper than points[0], and Count-1+n when it is n
        // steps shallower than the last point. Otherwise it returns the index of a point within
        // 0.00001, 0 for an empty section, or -1 when an in-range depth matches no point.
        int insertIdx = -1;

        if (sect.points.Count == 0)
        {
            insertIdx = 0;
        }
        //首先判断不需要添加
        else if (destDepth > sect.points[0].destDepth && Math.Abs(destDepth - sect.points[0].destDepth) > 0.00001)
        {
            //深度在前面需要 
            insertIdx = (int)Math.Round(Math.Abs(destDepth - sect.points[0].destDepth) / move);
            // Example: first point 10.0, step 0.1 and destDepth 10.3 give 3 steps, returned as -3.
            insertIdx = -insertIdx;

        }
        else if (destDepth < sect.points[sect.points.Count - 1].destDepth && Math.Abs(destDepth - sect.points[sect.points.Count - 1].destDepth) > 0.00001)
        {
            //深度在后面需要            
            insertIdx = (int)Math.Round(Math.Abs(destDepth - sect.points[sect.points.Count - 1].destDepth) / move);
            // Example: three points ending at 9.8, step 0.1 and destDepth 9.5 give 3 steps plus
            // index 2, so 5, past the end.
            insertIdx += sect.points.Count - 1;
        }
        else
        {
            //深度在中间
            for (int i = 0; i < sect.points.Count; i++)
            {
                if (Math.Abs(sect.points[i].destDepth - destDepth) < 0.00001)
                {
                    insertIdx = i;
                    break;
                }
            }
        }

        return insertIdx;
    }

    /// <summary>
    /// 插入点数据
    /// </summary>
    /// <param name="sectNo"></param>
    /// <param name="destDepth"></param>
    /// <returns></returns>
    private bool pastePointData(int sectNo, float destDepth)
    {
        // Empty clipboard: nothing is pasted.
        if (_cpyBuf.bufCnt <= 0) return false;

        float stepDepth = _hstData.m_JobSetting.move / 1000f;

        int pasteCnt = _cpyBuf.bufCnt;
        List<float> pasteDestDepthList = new List<float>();
        // One depth per buffered point, each a step deeper: 9.8 with three points and step 0.1
        // gives 9.8, 9.9 and 10.0.
        for (int i = 0; i < pasteCnt; i++)
        {
            pasteDestDepthList.Add(destDepth + i * stepDepth);
        }

        return pastePointData(sectNo, pasteDestDepthList);
    }

    private bool pastePointData(int sectIdx, List<float> destDepthList)
    {
        if (_cpyBuf.bufCnt <= 0) return false;

        // Buffered point objects are placed into the section and have their depths changed;
        // swapping in this clone at the end detaches the clipboard from them, so a later paste
        // does not reuse the same objects.
        CCopyBuf cpyBufBackup = ylHstCAlgorithm.Clone(_cpyBuf);


        ylHstSectDataStructure sect = _hstData.m_sectData[sectIdx];
        // Extra depths, or extra buffered points, beyond the shorter list are ignored.
        int minPasteCnt = Math.Min(_cpyBuf.bufCnt, destDepthList.Count);
        float moveVal = _hstData.m_JobSetting.move / 1000f;
        float curDepth = sect.points[sect.points.Count - 1].destDepth;

        for (int j = 0; j < minPasteCnt; j++)
        {
            int insertIdx = findInsertIdx(sectIdx, destDepthList[j]);

            //最浅层插入的点超过当前最深点，需要添加空点
            if (insertIdx < 0)
            {
                // Target deeper than the first point: -insertIdx zero-filled copies of points[0]
                // are added in front, each one step deeper, and the paste lands at index 0.
                CPstPointData newPoint = ylHstCAlgorithm.Clone(sect.points[0]);
                for (int i = 0; i < newPoint.data.Count; i++)
                {
                    newPoint.data[i] = 0;
                }

                for (int i = 0; i < -insertIdx; i++)
                {
                    CPstPointData curPoint = ylHstCAlgorithm.Clone(newPoint);
                    curPoint.destDepth = sect.points[0].destDepth + moveVal;
                    curPoint.sourDepth = sect.points[0].sourDepth + moveVal;

                    sect.points.Insert(0, curPoint);
                }
                insertIdx = 0;
            }

            //最深层插入的点超过当前最深点，需要添加空点
            else if (insertIdx > sect.points.Count - 1)
            {
                // Target past the last point: blank copies of the last point are appended, each
                // one step shallower, until insertIdx exists; for example, 3 points and insertIdx
                // 5 add 3 blanks, and the paste lands at index 5.
                CPstPointData newPoint = ylHstCAlgorithm.Clone(sect.points[sect.points.Count - 1]);
                for (int i = 0; i < newPoint.data.Count; i++)
                {
                    newPoint.data[i] = 0;
                }

                int start = sect.points.Count;
                for (int i = 0; i < (insertIdx - start + 1); i++)
                {
                    CPstPointData curPoint = ylHstCAlgorithm.Clone(newPoint);
                    curPoint.destDepth = sect.points[sect.points.Count - 1].destDepth - moveVal;
                    curPoint.sourDepth = sect.points[sect.points.Count - 1].sourDepth - moveVal;
                    sect.points.Add(curPoint);
                }

                insertIdx = sect.points.Count - 1;
            }
            //将目标点数据替换为剪切板中的内容
            if (sectIdx == 0)
            {
                // Overwrites rather than inserts, so existing points move only through the padding
                // above; section 0 takes CH12 and section 1 takes CH13.
                sect.points[insertIdx] = _cpyBuf.pointsCH12[j];
            }
            else
            {
                sect.points[insertIdx] = _cpyBuf.pointsCH13[j];
            }

            sect.points[insertIdx].destDepth = destDepthList[j];
            // sourDepth keeps the section's start gap between source and destination depth.
            sect.points[insertIdx].sourDepth = sect.points[insertIdx].destDepth + (sect.sourStartDepth - sect.destStartDepth);
        }
        _cpyBuf = cpyBufBackup;
        return true;
    }


    /// <summary>
    /// 插入点数据
    /// </summary>
    /// <param name="sectNo"></param>
    /// <param name="destDepth"></param>
    /// <returns></returns>
    private bool insertPointData(int sectNo, float destDepth)
    {
        if (!_cpyBuf.already)
        {
            return false;
        }

        List<ylHstSectDataStructure> sectList = _hstData.m_sectData;
        ylHstSectDataStructure sect = sectList[sectNo];
        float stepDepth = _hstData.m_JobSetting.move / 1000f;

        //用备份的数据副本 用于粘贴，防止正在操作的数据被修改
        CCopyBuf cpyBufBackup = ylHstCAlgorithm.Clone(_cpyBuf);

        //为了操作方便 现在将第0个放到第N个 第1个放到第N-1个...
        int i = 0;
        for (i = 0; i < _cpyBuf.bufCnt; i++)
        {
            // Reversed from the backup, not from the live lists, so the swap never reads a slot it
            // has already overwritten.
            _cpyBuf.pointsCH12[i] = ylHstCAlgorithm.Clone(cpyBufBackup.pointsCH12[_cpyBuf.bufCnt - 1 - i]);
            _cpyBuf.pointsCH13[i] = ylHstCAlgorithm.Clone(cpyBufBackup.pointsCH13[_cpyBuf.bufCnt - 1 - i]);
        }

        // insertIdx is relative to the current points; the branches below add blank points to this
        // section's clipboard list so the copied block lands at the right depth.
        int insertIdx = findInsertIdx(sectNo, destDepth);

        //最浅层插入的点超过当前最深点，需要添加空点
        float maxDepth = sect.points[sect.points.Count - 1].destDepth; //最深的界面
        // maxDepth holds the last point's destDepth, the smallest value in the section. For
        // insertIdx -n, n-1 blanks go after the reversed copies: with points 10.0, 9.9, 9.8, one
        // copy and -3, the copy ends at 10.3, three steps deeper than the old first point.
        if (insertIdx < 0)
        {
            CPstPointData newPoint = ylHstCAlgorithm.Clone(sect.points[0]);
            for (i = 0; i < newPoint.data.Count; i++)
            {
                newPoint.data[i] = 0;
            }

            //一个点的话 放到插入点的位置！
            for (i = 0; i < -insertIdx - 1; i++)
            {
                CPstPointData curPoint = ylHstCAlgorithm.Clone(newPoint);

                if (sectNo == 0)
                {
                    _cpyBuf.pointsCH12.Add(curPoint);
                }
                else
                {
                    _cpyBuf.pointsCH13.Add(curPoint);
                }
            }

            insertIdx = 0;
        }

        //最深层插入的点超过当前最深点，需要添加空点
        else if (insertIdx > sect.points.Count - 1 + _cpyBuf.bufCnt)
        {
            // Target more than bufCnt steps past the last point: blanks go in front of the copies
            // so the block ends at insertIdx; for example, 3 points, one copy and insertIdx 6 put
            // blanks at indices 3 to 5 and the copy at 6.
            CPstPointData newPoint = ylHstCAlgorithm.Clone(sect.points[sect.points.Count - 1]);
            for (i = 0; i < newPoint.data.Count; i++)
            {
                newPoint.data[i] = 0;
            }

            int start = _cpyBuf.bufCnt;
            for (i = 0; i < (insertIdx - (sect.points.Count - 1) - start); i++)
            {
                CPstPointData curPoint = ylHstCAlgorithm.Clone(newPoint);

                if (sectNo == 0)
                {
                    _cpyBuf.pointsCH12.Insert(0, curPoint);
                }
                else
                {
                    _cpyBuf.pointsCH13.Insert(0, curPoint);
                }
            }
            insertIdx = sect.points.Count;
        }

        // maxDepth becomes the smaller of the shallowest point and the target, rounded to 3
        // decimals; it anchors the last point after insertion.
        if (maxDepth > destDepth)
        {
            maxDepth = destDepth;
        }
        maxDepth = (float)Math.Round(maxDepth, 3);

        //选择的数据可能只有一个点，但可以把它复制到某处，生成(n-1)*stepDepth 的 波形

        //执行插入
        if (insertIdx < sect.points.Count)
        {
            // Indices at or past the end append the block instead.
            if (sectNo == 0)
            {
                sect.points.InsertRange(insertIdx, _cpyBuf.pointsCH12);
            }
            else
            {
                sect.points.InsertRange(insertIdx, _cpyBuf.pointsCH13);
            }
        }
        else
        {
            if (sectNo == 0)
            {
                sect.points.AddRange(_cpyBuf.pointsCH12);
            }
            else
            {
                sect.points.AddRange(_cpyBuf.pointsCH13);
            }
        }

        //取出前面超过的点，统一深度

        for (int j = sect.points.Count, n = 0; n < j; n++)
        {
            // Depths are rebuilt from the end: the last point gets maxDepth, and each earlier
            // point gets one more step. Example: points 10.0, 9.9, 9.8 and one copy inserted at
            // 9.9 (index 1) give 10.1, 10.0, 9.9, 9.8, with the copy at 10.0.
            int m = j - 1 - n;

            sect.points[m].destDepth = maxDepth + stepDepth * n;
            sect.points[m].sourDepth = sect.points[m].destDepth + sect.sourStartDepth - sect.destStartDepth;
        }

        // Restores the original clipboard order, so the second section's call reverses the same
        // points again.
        _cpyBuf = cpyBufBackup;
        return true;
    }
    #endregion

    #region 算法类定义
    /// <summary>
    /// Clipboard of copied points, pointsCH12 for section 0 and pointsCH13 for section 1, kept
    /// parallel by copyOperate; bufCnt and already count only pointsCH12.
    /// </summary>
    [Serializable]
    private class CCopyBuf
    {
        public List<CPstPointData> pointsCH12;
        public List<CPstPointData> pointsCH13;

        public bool already
        {
            get { return bufCnt > 0; }
        }

        public int bufCnt
        {
            get
            {
                return pointsCH12.Count;
            }
        }

        public CCopyBuf()
        {
            pointsCH12 = new List<CPstPointData>();
            pointsCH13 = new List<CPstPointData>();
        }
    }
    /// <summary>
    /// Settings snapshotted with undo: the filter switches, one time-zero offset per section (sized
    /// by maxSectionCnt and indexed by section in timeAmend) and the depth amend values.
    /// </summary>
    [Serializable]
    public class CHstAmendParam
    {
        public CDigitalFilter digitalFilter = new CDigitalFilter();
        public float[] timeAmend = new float[PSTConstant.maxSectionCnt];
        public CDepthAmend depthAmend = new CDepthAmend();
    }
    /// <summary>
    /// Both filters start off; HfVal and LfVal are the values passed to highPassFilter and
    /// lowPassFilter.
    /// </summary>
    [Serializable]
    public class CDigitalFilter
    {
        public bool isHf;
        public bool isLf;
        public int HfVal = 20000;
        public int LfVal = 60000;
    }
    [Serializable]
    public class CDepthAmend
    {
        public bool isDepthAmend;
        public float depthAmendVal;
        public float gapAmend;
    }

    /// <summary>
    /// One undo or redo entry: selected depth, file data and amend parameters, each stored as a
    /// clone.
    /// </summary>
    private class COperateBuf
    {
        public float curSelectDepth;
        public ylHstFileDataStructure fileData = new ylHstFileDataStructure();
        public CHstAmendParam amendParam=new CHstAmendParam();

    }
    #endregion

    /// <summary>
    /// Joins ex.Message with parts of the stack trace: the text before the first "位置" becomes the
    /// location, and the text after "行号" plus one more character becomes the line part; a missing
    /// marker gives the whole trace or an empty line part.
    /// </summary>
    public static string GetExceptionInfo(Exception ex)
    {
        string strSource = ex.StackTrace.Trim();
        int iIndex = strSource.IndexOf("位置");
        string sourfunc = iIndex >= 0 ? strSource.Substring(0, iIndex) : strSource;

        int ilineIndexs = strSource.IndexOf("行号");
        string strline = ilineIndexs >= 0 ? strSource.Substring(ilineIndexs + 3) : "";
        return "错误内容:" + ex.Message + "\r\n错误位置:" + sourfunc + "行号" + strline;
    }
}
}
