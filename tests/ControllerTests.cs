/*
 * Drives the controller through xUnit facts on a small file from HstFile. The file has two
 * sections (sectData 0 and 1), each with five points at depths 1.4 down to 1.0 in steps of 0.1,
 * the deepest at index 0, and each wave holds 300 samples. Every fact opens its own controller, so
 * no state passes between facts, and events are counted through subscribed lambdas. In every case
 * here, firstTime is TimeIndex plus 2 (223 gives 225, 299 gives 301).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelteRel;
using Xunit;
using static WelteRel.ylHstDs;

namespace Tests
{
    /// <summary>The controller's jobs on a file the test writes (see HstFile).</summary>
    public class ControllerTests
    {
        /// <summary>
        /// Order matters for the depth lists built here: pasting pairs copied and target depths by
        /// position, and the view is told the last selected depth.
        /// </summary>
        private static List<float> L(params float[] v) { return v.ToList(); }

        [Fact]
        public void OpensTheFileSelectsTheFirstDepthAndSavesEditsUnderANewName()
        {
            // Opening the default file selects the deepest depth, 1.4, which sits at index 0.
            lanveVexCCtrl ctrl = HstFile.Open();
            Assert.True(ctrl.m_hasData);
            Assert.Equal(1.4f, ctrl.curSelectDepth);
            Assert.Equal(0, ctrl.curSelectDepthIdx);

            // Sets section 0, point 2 to 150. Saving under the new name also makes it the current
            // file name, and a fresh controller reading that file back sees the edit.
            ctrl.setFirstTime(0, 2, 150);
            string saved = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".HST");
            ctrl.saveFile(saved);
            Assert.Equal(saved, ctrl.m_curFileName);

            lanveVexCCtrl again = new lanveVexCCtrl();
            again.openFile(saved);
            Assert.Equal(150f, again.getTime(0, 2));
        }

        [Fact]
        public void AFileThatIsNoTestFileIsRefusedAndNothingIsLoaded()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "not a test file");
            lanveVexCCtrl ctrl = new lanveVexCCtrl();
            Assert.ThrowsAny<Exception>(() => ctrl.openFile(path));
            Assert.False(ctrl.m_hasData);
        }

        [Fact]
        public void ReadingsPerDepthAndTheRockVelocityFromTheDifferences()
        {
            lanveVexCCtrl ctrl = HstFile.Open();
            // Velocity is the point's distance over its time: 300 over 100 gives 3, or 2 when 150
            // is passed as the time. Section 1's point 0 gives 800/225, so the differences between
            // the sections at point 0 are 225−100 = 125 and 800−300 = 500, a rock velocity of
            // 500/125 = 4.
            Assert.Equal(100f, ctrl.getTime(0, 0));
            Assert.Equal(3f, ctrl.getVelocity(0, 0), 4);
            Assert.Equal(800f / 225f, ctrl.getVelocity(1, 0), 4);
            Assert.Equal(2f, ctrl.getVelocity(0, 0, 150), 4);
            Assert.Equal(125f, ctrl.getDiffTime(0));
            Assert.Equal(500f, ctrl.getDiffLength(0));
            Assert.Equal(4f, ctrl.getDiffVelocity(0), 4);

            // The cross info for depth 1.3 carries the same differences. Depth 3, which has no
            // point, gives a velocity of 0.
            lanveVexCCtrl.updateCrossInfoEventArgs info = new lanveVexCCtrl.updateCrossInfoEventArgs(ctrl, 1.3f);
            Assert.Equal(4f, info.diffV, 4);
            Assert.Equal(125f, info.diffT);
            Assert.Equal(500f, info.diffL);
            Assert.Equal(0f, new lanveVexCCtrl.updateCrossInfoEventArgs(ctrl, 3f).diffV);
        }

        [Fact]
        public void VelocitiesAreZeroWhereTheTimeOrTheTimeDifferenceIsZero()
        {
            ylHstFileDataStructure file = HstFile.Build();
            // Section 1's point 1 gets HstFile.Arrival[0] as its pick, and section 0's point 2
            // gets a time and delay of 0. The asserts below expect 0 for both of these and for
            // point index 99, past the end, rather than an exception.
            file.sectData[1].points[1].TimeIndex = HstFile.Arrival[0];
            file.sectData[0].points[2].TimeIndex = 0;
            file.sectData[0].points[2].delay = 0;
            lanveVexCCtrl ctrl = HstFile.Open(file);
            Assert.Equal(0f, ctrl.getDiffVelocity(1));
            Assert.Equal(0f, ctrl.getVelocity(0, 2));
            Assert.Equal(0f, ctrl.getVelocity(0, 99));
        }

        [Fact]
        public void AutomaticPickTakesTheFirstSamplePastTheThresholdAndTheNextPeak()
        {
            ylHstFileDataStructure file = HstFile.Build();
            // Every pick is cleared so each pick below starts from 0, and point 4 of section 0 is
            // made all zero.
            foreach (ylHstSectDataStructure s in file.sectData)
                foreach (CPstPointData p in s.points)
                    p.TimeIndex = 0;
            file.sectData[0].points[4].data = Enumerable.Repeat(0f, 300).ToList();
            lanveVexCCtrl ctrl = HstFile.Open(file);
            int picked = 0;
            ctrl.adjFirstTimeEvent += (s, e) => picked++;

            // Picks section 1's point 2 and leaves section 0's point 2 at 0. The first sample past
            // the threshold is 223, and the peak after it is sample 224, value 900.
            ctrl.judgeWave(0, 1, 2);
            CPstPointData p12 = ctrl.m_sectData[1].points[2];
            Assert.Equal(223, p12.TimeIndex);
            Assert.Equal(225f, p12.firstTime);
            Assert.Equal(224, p12.firstAmpIndex);
            Assert.Equal(900f, p12.firstAmpVal);
            Assert.Equal(0, ctrl.m_sectData[0].points[2].TimeIndex);

            // This call reaches section 0's point 0, which gets 98. The all-zero point 4 keeps 0.
            ctrl.judgeWave(2, 0, 0);
            Assert.Equal(98, ctrl.m_sectData[0].points[0].TimeIndex);
            Assert.Equal(0, ctrl.m_sectData[0].points[4].TimeIndex);

            // Changing the threshold to 40 moves the same pick one sample earlier, to 97. The
            // three calls raised three pick events.
            ctrl.adjJudgeLiminalVal(40);
            ctrl.judgeWave(0, 0, 0);
            Assert.Equal(97, ctrl.m_sectData[0].points[0].TimeIndex);
            Assert.Equal(3, picked);
        }

        [Fact]
        public void AHandPickIsKeptWithinTheSamplesAndOneOutsideThePointsIsIgnored()
        {
            lanveVexCCtrl ctrl = HstFile.Open();
            // A time past the wave is held to the last of the 300 samples, 299 (firstTime 301),
            // and a negative time to 0. Point index 99 is ignored and adds no undo step, so only
            // two edits count.
            ctrl.setFirstTime(1, 0, 10000);
            Assert.Equal(299, ctrl.m_sectData[1].points[0].TimeIndex);
            Assert.Equal(301f, ctrl.m_sectData[1].points[0].firstTime);
            ctrl.setFirstTime(1, 0, -50);
            Assert.Equal(0, ctrl.m_sectData[1].points[0].TimeIndex);
            ctrl.setFirstTime(1, 99, 100);
            Assert.Equal(2, ctrl.m_UndoOpCnt);
        }

        [Fact]
        public void SelectingDepthsTellsTheViewsAndFindsTheirPoints()
        {
            lanveVexCCtrl ctrl = HstFile.Open();
            float told = -1;
            ctrl.updateDepthEvent += (s, e) => told = e.depth;
            // The view is told the last depth of the list, 1.1, which is index 3 of the depths 1.4
            // to 1.0. Lookups in the selection allow for float error, so 1.2000001 finds 1.2 at
            // index 0. Depth 5, which has no point, is dropped from the index list.
            ctrl.setCurSelectDepthList(L(1.2f, 1.1f));
            Assert.Equal(1.1f, told);
            Assert.Equal(3, ctrl.curSelectDepthIdx);
            Assert.Equal(0, ctrl.findDepthIdxInDepths(1.2000001f, ctrl.m_SelectDepths));
            Assert.Equal(-1, ctrl.findDepthIdxInDepths(1.3f, ctrl.m_SelectDepths));
            Assert.Equal(new List<int> { 2, 4 }, ctrl.depthTransToIdx(L(1.2f, 5f, 1.0f)));

            // An empty selection leaves no current index, which gives -1.
            ctrl.setCurSelectDepthList(new List<float>());
            Assert.Equal(-1, ctrl.curSelectDepthIdx);
        }

        [Fact]
        public void DepthsSnapToTheGridThatStartsAtTheTheoreticTop()
        {
            lanveVexCCtrl ctrl = HstFile.Open();
            // The grid steps by 0.1 from the top, 0, so 1.26 snaps to 1.3 and 1.24 to 1.2. Moving
            // every point 0.05 deeper moves the top to 0.05, and 1.26 then snaps to 1.25.
            Assert.Equal(0f, ctrl.getTheoreticTopDepth(0));
            Assert.Equal(1.3f, ctrl.formatDepth(1.26f, 0));
            Assert.Equal(1.2f, ctrl.formatDepth(1.24f, 0));

            ylHstFileDataStructure file = HstFile.Build();
            foreach (ylHstSectDataStructure s in file.sectData)
                foreach (CPstPointData p in s.points)
                    p.destDepth += 0.05f;
            ctrl = HstFile.Open(file);
            Assert.Equal(0.05f, ctrl.getTheoreticTopDepth(0), 4);
            Assert.Equal(1.25f, ctrl.formatDepth(1.26f, 0), 4);
        }

        /// <summary>
        /// Marks sample 0 with 7 at the deepest point (1.4) and with 9 at the shallowest (1.0) in
        /// every section, so the tests can see where points move.
        /// </summary>
        private static ylHstFileDataStructure Marked()
        {
            ylHstFileDataStructure file = HstFile.Build();
            foreach (ylHstSectDataStructure s in file.sectData)
            {
                s.points[0].data[0] = 7;
                s.points[4].data[0] = 9;
            }
            return file;
        }

        [Fact]
        public void PasteCopiesAPointAndUndoAndRedoStepThroughIt()
        {
            lanveVexCCtrl ctrl = HstFile.Open(Marked());
            int changed = 0;
            ctrl.updateDataCfgEvent += (s, e) => changed++;
            // Copying 1.4 and pasting on 1.2 replaces point 2's wave in both sections. The point
            // keeps its depth, the point count is unchanged, and the whole paste raises one data
            // event.
            Assert.True(ctrl.copyOperate(L(1.4f)));
            Assert.True(ctrl.pastePointData(L(1.2f)));
            Assert.Equal(7f, ctrl.m_sectData[0].points[2].data[0]);
            Assert.Equal(7f, ctrl.m_sectData[1].points[2].data[0]);
            Assert.Equal(1.2f, ctrl.m_sectData[1].points[2].destDepth, 4);
            Assert.Equal(5, ctrl.m_sectData[0].points.Count);
            Assert.Equal(1, changed);

            // Undo restores the unmarked wave and leaves one redo. A second redo finds nothing.
            Assert.True(ctrl.undoOperate());
            Assert.Equal(0f, ctrl.m_sectData[0].points[2].data[0]);
            Assert.Equal(1, ctrl.m_RedoOpCnt);
            Assert.True(ctrl.redoOperate());
            Assert.Equal(7f, ctrl.m_sectData[1].points[2].data[0]);
            Assert.False(ctrl.redoOperate());
        }

        [Fact]
        public void PasteOfSeveralDepthsPairsThemAndPastePastTheDeepestPadsWithSilentPoints()
        {
            ylHstFileDataStructure file = Marked();
            file.sectData[0].points[1].data[0] = 8;
            lanveVexCCtrl ctrl = HstFile.Open(file);
            // Depths pair by position: 1.4 goes to 1.1 (index 3) and 1.3 goes to 1.0 (index 4), so
            // the 9 there is replaced by 8.
            ctrl.copyOperate(L(1.4f, 1.3f));
            ctrl.pastePointData(L(1.1f, 1.0f));
            Assert.Equal(7f, ctrl.m_sectData[0].points[3].data[0]);
            Assert.Equal(8f, ctrl.m_sectData[0].points[4].data[0]);

            // Pasting at 1.6, two steps past the deepest 1.4, puts the copy at 1.6 as the new
            // index 0 with a silent point for 1.5 after it. Each section then has seven points.
            ctrl.copyOperate(L(1.4f));
            ctrl.pastePointData(L(1.6f));
            List<CPstPointData> points = ctrl.m_sectData[0].points;
            Assert.Equal(7, points.Count);
            Assert.Equal(1.6f, points[0].destDepth, 4);
            Assert.Equal(7f, points[0].data[0]);
            Assert.All(points[1].data, v => Assert.Equal(0f, v));
            Assert.Equal(7, ctrl.m_sectData[1].points.Count);
        }

        [Fact]
        public void UndoKeepsTheLastFiveEdits()
        {
            lanveVexCCtrl ctrl = HstFile.Open();
            // Seven clears keep only the last five as undo steps, so the sixth undo fails.
            for (int i = 0; i < 7; i++)
                ctrl.cleanPointData(L(1.4f));
            Assert.Equal(5, ctrl.m_UndoOpCnt);
            for (int i = 0; i < 5; i++)
                Assert.True(ctrl.undoOperate());
            Assert.False(ctrl.undoOperate());
        }

        [Fact]
        public void InsertPutsTheCopyInAndMovesTheDeeperPointsDown()
        {
            lanveVexCCtrl ctrl = HstFile.Open(Marked());
            // Insert needs a copy first. Inserting at 1.2 puts the copy at index 2 in every
            // section, and the points deeper than it move down 0.1. The deepest becomes 1.5, while
            // the shallowest stays at 1.0.
            Assert.False(ctrl.insertPointData(1.2f));
            ctrl.copyOperate(L(1.4f));
            Assert.True(ctrl.insertPointData(1.2f));
            List<CPstPointData> points = ctrl.m_sectData[0].points;
            Assert.Equal(6, points.Count);
            Assert.Equal(7f, points[2].data[0]);
            Assert.Equal(1.5f, points[0].destDepth, 4);
            Assert.Equal(1.0f, points[5].destDepth, 4);
            Assert.Equal(6, ctrl.m_sectData[1].points.Count);
        }

        [Fact]
        public void DeleteAtTheDeepestAndAtTheShallowestDepth()
        {
            lanveVexCCtrl ctrl = HstFile.Open(Marked());
            // Deleting the deepest, 1.4, leaves four points, with the unmarked 1.3 point first and
            // the 9 still last.
            Assert.True(ctrl.deletePointData(L(1.4f)));
            List<CPstPointData> points = ctrl.m_sectData[1].points;
            Assert.Equal(4, points.Count);
            Assert.Equal(1.3f, points[0].destDepth, 4);
            Assert.Equal(0f, points[0].data[0]);
            Assert.Equal(9f, points[3].data[0]);

            ctrl = HstFile.Open(Marked());
            // Deleting the shallowest, 1.0, moves the deeper points up 0.1, so the point marked 7
            // now sits at 1.3 and the 9 is gone. An empty list deletes nothing and gives false.
            Assert.True(ctrl.deletePointData(L(1.0f)));
            points = ctrl.m_sectData[0].points;
            Assert.Equal(4, points.Count);
            Assert.Equal(1.3f, points[0].destDepth, 4);
            Assert.Equal(7f, points[0].data[0]);
            Assert.DoesNotContain(points, p => p.data[0] == 9f);
            Assert.False(ctrl.deletePointData(new List<float>()));
        }

        [Fact]
        public void DeleteTakesTheSelectedDepthsInAnyOrder()
        {
            ylHstFileDataStructure file = HstFile.Build();
            // Marks points 0 to 4 with 10 to 14. Deleting 1.3 and 1.1 (indices 1 and 3) must leave
            // 10, 12 and 14 in both sections.
            foreach (ylHstSectDataStructure s in file.sectData)
                for (int i = 0; i < 5; i++)
                    s.points[i].data[0] = 10 + i;
            lanveVexCCtrl ctrl = HstFile.Open(file);
            Assert.True(ctrl.deletePointData(L(1.3f, 1.1f)));
            foreach (ylHstSectDataStructure s in ctrl.m_sectData)
                Assert.Equal(new[] { 10f, 12f, 14f }, s.points.Select(p => p.data[0]));
        }

        [Fact]
        public void ClearZeroesTheWavesAndRestoreBringsThemBack()
        {
            lanveVexCCtrl ctrl = HstFile.Open();
            // Clearing 1.3 zeroes point 1 of section 1 while point 2 keeps 500 at sample 223.
            // recoverWave then brings point 1's samples back.
            ctrl.cleanPointData(L(1.3f));
            Assert.All(ctrl.m_sectData[1].points[1].data, v => Assert.Equal(0f, v));
            Assert.Equal(500f, ctrl.m_sectData[1].points[2].data[223]);
            ctrl.recoverWave();
            Assert.Equal(500f, ctrl.m_sectData[1].points[1].data[223]);
        }

        [Fact]
        public void FilterAndTimeCorrectionUseTheFilesOwnSettings()
        {
            ylHstFileDataStructure file = HstFile.Build();
            // Turns the filter on with a high pass of 20000 and raises every sample and its backup
            // by 300. The filter should remove that offset, leaving sample 290 near 0, and
            // recoverWave should bring the 300 back.
            file.config.jobSetting.digitalFilter = true;
            file.config.jobSetting.highPass = 20000;
            file.config.deviceInfo.sysAmend.amendTime = 10;
            foreach (ylHstSectDataStructure s in file.sectData)
                foreach (CPstPointData p in s.points)
                    for (int k = 0; k < p.data.Count; k++)
                        p.backupData[k] = p.data[k] += 300;
            lanveVexCCtrl ctrl = HstFile.Open(file);
            ctrl.filterWave();
            Assert.True(Math.Abs(ctrl.m_sectData[0].points[0].data[290]) < 1);
            ctrl.recoverWave();
            Assert.Equal(300f, ctrl.m_sectData[0].points[0].data[290]);

            // A correction of 10 moves the pick of section 0's point 0 from 98 to 88 and shifts
            // the wave with it, so the 800 now sits at sample 88.
            ctrl.timeAmend();
            CPstPointData p0 = ctrl.m_sectData[0].points[0];
            Assert.Equal(88, p0.TimeIndex);
            Assert.Equal(90f, p0.firstTime);
            Assert.Equal(800f, p0.data[88]);

            ylHstFileDataStructure later = HstFile.Build();
            // A correction of −10 moves section 1's point 0 later, from 223 to 233, and leaves the
            // opening samples at 0.
            later.config.deviceInfo.sysAmend.amendTime = -10;
            ctrl = HstFile.Open(later);
            ctrl.timeAmend();
            p0 = ctrl.m_sectData[1].points[0];
            Assert.Equal(233, p0.TimeIndex);
            Assert.Equal(500f, p0.data[233]);
            Assert.All(p0.data.Take(11), v => Assert.Equal(0f, v));

            ylHstFileDataStructure low = HstFile.Build();
            // A low pass of 20000 on a wave that alternates ±100 from sample to sample should damp
            // it below 10 in the middle.
            low.config.jobSetting.digitalFilter = true;
            low.config.jobSetting.lowPass = 20000;
            for (int k = 0; k < 300; k++)
                low.sectData[1].points[0].data[k] = k % 2 == 0 ? 100 : -100;
            ctrl = HstFile.Open(low);
            ctrl.filterWave();
            Assert.True(Math.Abs(ctrl.m_sectData[1].points[0].data[150]) < 10);
        }

        [Fact]
        public void SoilLayersAreStoredAsCopiesAndCanBeUndone()
        {
            lanveVexCCtrl ctrl = HstFile.Open();
            int told = 0;
            ctrl.updateHstResultSoilEvent += (s, e) => told++;
            ctrl.updateMiseringSoilEvent += (s, e) => told++;
            // The stored layers are copies, so changing the passed list afterwards leaves 1.4 in
            // place. Each set raises its own event once, and two undos take both sets back,
            // leaving no result layers.
            List<CHstResultSoilLayer> result = new List<CHstResultSoilLayer> { new CHstResultSoilLayer { startDepth = 1, endDepth = 1.4f } };
            ctrl.setHstResultSoilLayer(result);
            result[0].endDepth = 9;
            Assert.Equal(1.4f, ctrl.m_hstData.hstResultSoilLayer[0].endDepth);
            ctrl.setMiseringSoilLayer(new List<CMiseringSoilLayer> { new CMiseringSoilLayer { desc = "泥岩" } });
            Assert.Equal("泥岩", ctrl.m_hstData.miseringSoilLayer[0].desc);
            Assert.Equal(2, told);
            ctrl.undoOperate();
            ctrl.undoOperate();
            Assert.Empty(ctrl.m_hstData.hstResultSoilLayer);
        }

        [Fact]
        public void DisplaySettingsStayWithinTheirBoundsAndTellTheirViews()
        {
            lanveVexCCtrl ctrl = HstFile.Open();
            int point = 0, list = 0, result = 0, output = 0, ui = 0;
            ctrl.updatePointWidgetEvent += (s, e) => point++;
            ctrl.updateListWaveWidgetEvent += (s, e) => list++;
            ctrl.updateResultWigetEvent += (s, e) => result++;
            ctrl.updateOutputWigetEvent += (s, e) => output++;
            ctrl.refreshUIEvent += (s, e) => ui++;

            // Amplitude multiples are clamped: 50 becomes 10 for CH13 (argument 1) and 0.01
            // becomes 0.1 for CH12 (argument 0). The style cycles 0, 1, 2, 0, and each of the five
            // calls tells the point view.
            ctrl.adjPointWaveValAmp(1, 50);
            ctrl.adjPointWaveValAmp(0, 0.01f);
            Assert.Equal(10f, ctrl.m_localCfg.PointWigetProperties.fCH13ValAmpMultiple);
            Assert.Equal(0.1f, ctrl.m_localCfg.PointWigetProperties.fCH12ValAmpMultiple);
            ctrl.adjPointWaveStyle();
            ctrl.adjPointWaveStyle();
            Assert.Equal(2, ctrl.m_localCfg.PointWigetProperties.iShowStyle);
            ctrl.adjPointWaveStyle();
            Assert.Equal(0, ctrl.m_localCfg.PointWigetProperties.iShowStyle);
            Assert.Equal(5, point);

            // The spacing multiple is clamped to 20, while a value multiple of 2 is kept. Each of
            // the three calls tells the list view once.
            ctrl.adjListWaveSpacingAmp(50);
            ctrl.adjListWaveValAmp(0, 2);
            ctrl.adjListWaveStyle();
            Assert.Equal(20f, ctrl.m_localCfg.ListWigetProperties.fSpacingMultiple);
            Assert.Equal(2f, ctrl.m_localCfg.ListWigetProperties.fValAmpMultiple);
            Assert.Equal(1, ctrl.m_localCfg.ListWigetProperties.iShowStyle);
            Assert.Equal(3, list);

            ctrl.adjMainWndListWaveMode();
            Assert.Equal(1, ctrl.m_localCfg.MainWndProperties.ListWidgetShowMode);
            Assert.Equal(1, ui);

            // Settings are edited on a clone and handed back whole. changeSmoothParam turns
            // smoothing on and tells both the result view and the output view, so each count
            // reaches 2.
            lanveVexCConfig.CResultWigetProperties rp = ylHstCAlgorithm.Clone(ctrl.m_localCfg.ResultWigetProperties);
            rp.eShowVCH12 = true;
            ctrl.setResultWigetProperties(rp);
            Assert.True(ctrl.m_localCfg.ResultWigetProperties.eShowVCH12);
            lanveVexCConfig.COutputWigetProperties op = ylHstCAlgorithm.Clone(ctrl.m_localCfg.OutputWigetProperties);
            op.waveScale = 50;
            ctrl.setOutputWigetProperties(op);
            Assert.Equal(50, ctrl.m_localCfg.OutputWigetProperties.waveScale);
            ctrl.changeSmoothParam();
            Assert.True(ctrl.isCurveSmooth);
            Assert.Equal(2, result);
            Assert.Equal(2, output);
        }

        [Fact]
        public void AFreshSelectionTakesADepthAndASectionWithoutTheControllersLists()
        {
            // A state made with no controller still holds a depth and a section.
            ylHstCState state = new ylHstCState(null);
            state.curSelectDepth = 1.2f;
            state.m_SelectSectIdx = 1;
            Assert.Equal(1.2f, state.curSelectDepth);
            Assert.Equal(1, state.m_SelectSectIdx);
        }

        [Fact]
        public void TheDefaultBuildingDateIsTheSameUnderACultureOfAnotherCalendar()
        {
            // The Thai and Saudi Arabic cultures default to non-Gregorian calendars, and the
            // default building date must come out the same under both. The thread's culture is put
            // back even when an assert fails.
            System.Globalization.CultureInfo was = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                foreach (string name in new[] { "th-TH", "ar-SA" })
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(name);
                    Assert.Equal(new DateTime(1970, 12, 31), new lanveVexCCtrl().m_hstData.config.jobSetting.pileInfo.buildingDate);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = was;
            }
        }

        [Fact]
        public void ClearingAnInsertedPointLeavesTheCopyForTheNextInsert()
        {
            // The copy is inserted at 1.2 and the inserted point, now at depth 1.3 (index 2), is
            // cleared. A second insert must still carry 7 into index 3, showing that clearing
            // leaves the copy untouched.
            lanveVexCCtrl ctrl = HstFile.Open(Marked());
            ctrl.copyOperate(L(1.4f));
            ctrl.insertPointData(1.2f);
            ctrl.cleanPointData(L(1.3f));
            Assert.Equal(0f, ctrl.m_sectData[1].points[2].data[0]);
            ctrl.insertPointData(1.2f);
            foreach (ylHstSectDataStructure s in ctrl.m_sectData)
                Assert.Equal(7f, s.points[3].data[0]);
        }
    }
}
