/*
 * Checks the sewer data held by the data manager for inconsistencies and records each problem as a
 * DataCheckFailRecord in the shared Result list. Validate runs five checks in a fixed order: zero
 * pipe width, bed above ground, V-shaped gradient with end connection, pump-base placement and
 * settings, and sewers on meshes excluded from calculation. The first three scan every water-way
 * group in parallel and stage failures in concurrent bags. Those failures are appended to Result
 * only after each loop finishes, so Result is not written from worker threads. The last two checks
 * run sequentially, and every failure goes through a private helper that sets its message,
 * severity and target class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;

namespace ObdeLin.Class.DataChecker
{
    /// <summary>
    /// Reads the water-way, mesh and pump tables through the inherited _mgr, and writes only to
    /// Result.
    /// </summary>
    public class IxravioSewageChecker : DataCheckerBase
    {
        /// <summary>
        /// 自身のクラスを定義
        /// </summary>
        private const DataCheckObecjt DefaultClass = DataCheckObecjt.Sewage;

        /// <summary>
        /// 岡部・下水路のチェッカーのコンストラクタ
        /// </summary>
        /// <param name="mgr">データマネージャ</param>
        public IxravioSewageChecker(DataManager mgr)
            : base(mgr)
        {
        }


        /// <summary>
        /// Failures are appended in the order the checks run, so zero-width failures come first in
        /// Result and mesh-attribute failures last. An ArgumentOutOfRangeException from an
        /// unexpected direction or attribute stops the run. When it is thrown inside a parallel
        /// loop, it surfaces wrapped in an AggregateException.
        /// </summary>
        public override void Validate()
        {
            this.ValidateOfPipeDiameterIsZero();
            this.ValidateOfHeghtHigherThanAlti();
            this.ValdateOfGradientAndEndPoint();
            this.ValdateOfSewagePumpBaseEndPoint();
            ValidateMeshAttr();
        }

        /// <summary>
        /// ステップ1:
        /// 管径が 0.0 であること
        /// </summary>
        private void ValidateOfPipeDiameterIsZero()
        {
            var wwTbl = this._mgr.WaterWayData;

            // Failures are staged in a concurrent bag and added to Result after the loop, as in
            // the later steps.
            var step1Fails = new System.Collections.Concurrent.ConcurrentBag<WaterWayDataRecord>();

            // Each group holds the records of one mesh. Groups with no sewer record or more than
            // two match no case below and are skipped.
            System.Threading.Tasks.Parallel.ForEach(wwTbl.WaterWayGroup, (wwGrpRec) =>
            {
                var n = wwGrpRec.WaterWayRecords.Count(t => t.HasIxravioSewage);

                switch (n)
                {
                    case 1:
                        double width;
                        // With one sewer, the width is taken from the direction of the record
                        // that has the sewer. A north
                        // record uses the Y width, an east record the X width; any other direction
                        // throws.
                        var sewRec = wwGrpRec.WaterWayRecords.First(t => t.HasIxravioSewage);
                        switch (sewRec.WaterWayPosition)
                        {
                            case MeshBase.MeshDirection.北側:
                                width = wwGrpRec.IxravioSewageWidthY;
                                break;
                            case MeshBase.MeshDirection.東側:
                                width = wwGrpRec.IxravioSewageWidthX;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                        // double.Epsilon is the smallest positive double, so this test holds only
                        // for an exact zero. A width of 0.001 passes.
                        if (Math.Abs(width - 0.0) < double.Epsilon)
                        {
                            step1Fails.Add(sewRec);
                        }
                        break;
                    case 2:
                        // With sewers on both sides the north and east widths are each tested.
                        if (Math.Abs(wwGrpRec.IxravioSewageWidthY - 0.0) < double.Epsilon)
                        {
                            // First takes the group's first north record whether or not it carries
                            // the sewer, and throws if the group has no north record.
                            var candRec = wwGrpRec.WaterWayRecords.First(t => t.WaterWayPosition == MeshBase.MeshDirection.北側);
                            step1Fails.Add(candRec);
                        }
                        if (Math.Abs(wwGrpRec.IxravioSewageWidthX - 0.0) < double.Epsilon)
                        {
                            var candRec = wwGrpRec.WaterWayRecords.First(t => t.WaterWayPosition == MeshBase.MeshDirection.東側);
                            step1Fails.Add(candRec);
                        }
                        break;
                }
            } );

            // ConcurrentBag has no defined order, so the order of these failures in Result can
            // differ between runs.
            step1Fails.ToList().ForEach(this.AddPipeDiameterZeroFailRecord);
        }


        /// <summary>
        /// ステップ2:
        /// 底高がメッシュの地盤高以下であること
        /// </summary>
        private void ValidateOfHeghtHigherThanAlti()
        {
            var meshTbl = this._mgr.MeshMapData;
            var wwTbl = this._mgr.WaterWayData;

            var step2Fails = new System.Collections.Concurrent.ConcurrentBag<WaterWayDataRecord>();

            System.Threading.Tasks.Parallel.ForEach(wwTbl.WaterWayGroup, (wwGrpRec) =>
            {
                // A group whose mesh number has no mesh record is skipped without any failure.
                MeshRecord meshRec = Utils.GetMeshRecord(meshTbl, wwGrpRec.MeshNumber);
                if (meshRec != null)
                {
                    // Only sewer records whose bed is strictly above the mesh's average ground
                    // height are reported. With ground at 10.0, a bed of 10.5 fails and a bed of
                    // exactly 10.0 passes.
                    var enumrable = from wwRec in wwGrpRec.WaterWayRecords
                                    where wwRec.IxravioSewageHeight > meshRec.AverageGroundHigher && wwRec.HasIxravioSewage
                                    select wwRec;

                    if (enumrable.Any())
                    {
                        // 格納
                        foreach (var wwRec in enumrable)
                        {
                            step2Fails.Add(wwRec);
                        }
                    }
                }
            } );

            step2Fails.ToList().ForEach(this.AddHeightHighgerFailRecord);
        }


        /// <summary>
        /// ステップ3、4：
        /// 同一メッシュ内の上下水路の途中で下水路が終了していないかを調べる
        /// </summary>
        private void ValdateOfGradientAndEndPoint()
        {
            var meshTbl = this._mgr.MeshMapData;
            var wwTbl = this._mgr.WaterWayData;

            var step3Fails = new System.Collections.Concurrent.ConcurrentBag<WaterWayDataRecord>();
            var step4Fails = new System.Collections.Concurrent.ConcurrentBag<WaterWayDataRecord>();

            System.Threading.Tasks.Parallel.ForEach(wwTbl.WaterWayGroup, (wwGrpRec) =>
            {
                // Only groups with exactly one sewer record are examined, so groups with two
                // sewers are skipped by both step 3 and step 4.
                var n = wwGrpRec.WaterWayRecords.Count(t => t.HasIxravioSewage);
                if (n == 1)
                {
                    var mesh = Utils.GetMeshRecord(meshTbl, wwGrpRec.MeshNumber);
                    if (mesh == null)
                    {
                        // Leaves only this group's iteration; the other groups are still
                        // processed.
                        return;
                    }
                    var centerWwRec = wwGrpRec.WaterWayRecords.First(t => t.HasIxravioSewage);
                    // The neighbour list is read by fixed index. The north case uses indices 0 and
                    // 2, named west and north; the east case uses indices 1 and 3, named east and
                    // south. An entry is null where no neighbouring group exists.
                    var sideMesh = Utils.GetSideMeshWithMeshDirection(meshTbl, mesh);
                    var sideWws = Utils.GetSideWaterWayWithMeshDirection(wwTbl, sideMesh);

                    // 同一メッシュ上に下水路の始点しかないかどうかをチェック
                    var sidePointCnt = 0;
                    switch (centerWwRec.WaterWayPosition)
                    {
                        case MeshBase.MeshDirection.北側:
                        {
                            var west = sideWws[0];
                            if (west != null)
                            {
                                // A neighbour counts when it has any record in the center sewer's
                                // position, whether or not that record carries a sewer.
                                if (west.WaterWayRecords.Any(t => t.WaterWayPosition == MeshBase.MeshDirection.北側))
                                {
                                    ++sidePointCnt;
                                }
                            }

                            var north = sideWws[2];
                            if (north != null)
                            {
                                if (north.WaterWayRecords.Any(t => t.WaterWayPosition == MeshBase.MeshDirection.北側))
                                {
                                    ++sidePointCnt;
                                }
                            }

                        }
                            break;
                        case MeshBase.MeshDirection.東側:
                        {
                            var east = sideWws[1];
                            if (east != null)
                            {
                                if (east.WaterWayRecords.Any(t => t.WaterWayPosition == MeshBase.MeshDirection.東側))
                                {
                                    ++sidePointCnt;
                                }
                            }

                            var south = sideWws[3];
                            if (south != null)
                            {
                                if (south.WaterWayRecords.Any(t => t.WaterWayPosition == MeshBase.MeshDirection.東側))
                                {
                                    ++sidePointCnt;
                                }
                            }
                        }
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    // Step 3 applies only when both neighbours on the line have a record in that
                    // position and the center group holds just this single record.
                    if (sidePointCnt == 2 && centerWwRec.ParentRefer.WaterWayRecords.Count == 1)
                    {
                        // Candidates come from every non-null neighbour, not only the two counted
                        // above. A record qualifies when its water-way height is above the
                        // center's, its own group holds exactly one record lying in the center's
                        // position, and it has a sewer.
                        var wws = (from t in sideWws
                                   where t != null
                                   select t)
                            .SelectMany(p => (p.WaterWayRecords.Where((l =>
                            {
                                if (l.IxravioWaterWayHeight > centerWwRec.IxravioWaterWayHeight)
                                {
                                    var lnCnt =
                                        (l.ParentRefer.WaterWayRecords.Count(
                                            t => t.WaterWayPosition == centerWwRec.WaterWayPosition) == 1 &&
                                         l.ParentRefer.WaterWayRecords.Count == 1);

                                    if (lnCnt)
                                    {
                                        return l.HasIxravioSewage;
                                    }
                                }
                                return false;
                            }))));

                        // Example: a north center at water-way height 2.0 with qualifying
                        // neighbours at 3.0 and 2.5 gives a count of 2 and is reported. If one
                        // neighbour sits at 1.5 instead, the count is 1 and nothing is reported.
                        if (wws.Count() >= 2)
                        {
                            step3Fails.Add(centerWwRec);
                        }
                    }

                    // Step 4 runs only when exactly one neighbour continues the line. With zero or
                    // two neighbours, no end-connection check is made for this sewer.
                    if (sidePointCnt == 1)
                    {
                        // ①流下なし：対象外

                        // ②下水路や水路に流下：対象外

                        // ③：地盤高より低い所で終了

                        // ④：下水路底高より低い所で終了

                        switch (centerWwRec.IxravioSewageAttribute)
                        {
                            // The first three settings need no height test, and any value outside
                            // the five listed throws.
                            case IxravioWaterWayAttr.Nothing:
                                break;
                            case IxravioWaterWayAttr.WaterWayorSewageOnly:
                                break;
                            case IxravioWaterWayAttr.FixedWaterLv:
                                break;
                            case IxravioWaterWayAttr.FlowDownInGroundSurface:
                            {
                                // For outflow to the ground surface, a bed lower than the mesh's
                                // average ground height is reported.
                                if (centerWwRec.IxravioSewageHeight < mesh.AverageGroundHigher)
                                {
                                    step4Fails.Add(centerWwRec);
                                    // The return only ends this group's iteration; nothing else in
                                    // it would run after the failure anyway.
                                    return;
                                }
                            }
                                break;
                            case IxravioWaterWayAttr.FlowDownInSewageOrWaterWay:
                            {
                                // Outflow into another channel needs a water-way in the same mesh;
                                // with none, or more than two, ixravioWaterRec stays null and
                                // nothing is reported.
                                var rec = wwGrpRec.WaterWayRecords.Count(t => t.HasIxravioWaterWay);
                                var ixravioWaterRec = (WaterWayDataRecord)null;

                                switch (rec)
                                {
                                    case 1:
                                        // 一つしか流下先がない
                                        ixravioWaterRec = wwGrpRec.WaterWayRecords.First(t => t.HasIxravioWaterWay);
                                        break;
                                    case 2:
                                        // 二つある。東側の下水路に放流する
                                        ixravioWaterRec = wwGrpRec.WaterWayRecords.First(t => t.HasIxravioWaterWay && t.WaterWayPosition == MeshBase.MeshDirection.東側);
                                        break;
                                }

                                if (ixravioWaterRec != null)
                                {
                                    // Example: a sewer bed at 1.2 flowing into a water-way of
                                    // height 1.5 is reported. A bed of 1.5 or higher passes.
                                    if (centerWwRec.IxravioSewageHeight < ixravioWaterRec.IxravioWaterWayHeight)
                                    {
                                        step4Fails.Add(centerWwRec);
                                        return;
                                    }
                                }
                            }
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                }
   
            } );



            // 全てのメッシュを処理したら、チェック結果の追記処理を執行
            step3Fails.ToList().ForEach(this.AddHeightReverseFailRecord);
            // All step 3 failures are added to Result before any step 4 failure.
            step4Fails.ToList().ForEach(this.AddEndConnectStateFailRecord);
        }


        /// <summary>
        /// 排水機場メッシュ上の岡部下水路の流末設定が「次下水路へ流下」以外に設定されているかどうか
        /// </summary>
        private void ValdateOfSewagePumpBaseEndPoint()
        {
            var wwTbl = this._mgr.WaterWayData;
            var pbTbl = this._mgr.IxravioSewagePumpBase;
            // With no pump table, no pump-base failures of any kind are produced.
            if (pbTbl == null)
            {
                // 排水機場は未設定のため処理終了
                return;
            }

            var candPbs = new List<PumpDataRecord>();
            var invalidPbs = new List<WaterWayDataRecord>();
            var nonRecvTankPbs = new List<PumpDataRecord>();

            foreach (var rec in pbTbl.PumpDataRecords)
            {
                // Groups are matched by mesh number. When several groups share the pump's mesh,
                // only the first match is used.
                var wwCands = wwTbl.WaterWayGroup.Where(t => t.MeshNumber == rec.PumpPositionMesh).ToList();
                if (wwCands.Count == 0)
                {
                    // A pump whose mesh has no water-way group at all is reported as having no
                    // sewer and skips the remaining pump checks. A group that exists but holds no
                    // sewer record is not reported here.
                    candPbs.Add(rec);
                    continue;
                }
                var wwCand = wwCands[0];
                // When WaterWayRecords is null, neither the outflow check nor the tank check runs
                // for this pump.
                if (wwCand.WaterWayRecords != null)
                {
                    // Every sewer record in the group whose sewer outflow setting is not
                    // WaterWayorSewageOnly is reported.
                    invalidPbs.AddRange(from ww in wwCand.WaterWayRecords
                                        where ww.HasIxravioSewage && ww.IxravioSewageAttribute != IxravioWaterWayAttr.WaterWayorSewageOnly
                                        select ww);

                    // A tank volume of zero or any negative value is treated as unset.
                    if (rec.IxravioRecvTankVolume <= 0.0)
                    {
                        nonRecvTankPbs.Add(rec);
                    }

                }
            }

            // Failures are appended grouped by kind, not interleaved per pump: placement first,
            // then outflow settings, then tank volume.
            candPbs.ForEach(this.AddSewasgePumpBaseDeployStateFailRecord);
            invalidPbs.ForEach(this.AddPumpBaseEndConnectStateFailRecord);
            nonRecvTankPbs.ForEach(this.AddSewasgePumpBaseRecvTankOfZeroFailRecord);

        }

        private void ValidateMeshAttr()
        {
            var wwTbl = this._mgr.WaterWayData;

            var wws = new List<WaterWayDataRecord>();

            // Only groups holding at least one sewer record are tested.
            foreach (var grp in from r in wwTbl.WaterWayGroup
                                where r.WaterWayRecords.Any(w => w.HasIxravioSewage)
                                select r)
            {
                var calced = Utils.IsCalcMesh(this._mgr, grp.MeshNumber);
                if (!calced)
                {
                    // Every record of an uncalculated group is reported, including records that
                    // carry no sewer.
                    wws.AddRange(grp.WaterWayRecords);
                }
            }


            wws.ForEach(this.AddWaterWatOnMeshAttrFailRecord);
        }

        #region Failレコード生成ヘルパメソッド

        /// <summary>
        /// AddPipeDiameterZeroFailRecord メソッド
        /// </summary>
        private void AddPipeDiameterZeroFailRecord(WaterWayDataRecord ww)
        {
            // Danger severity, raised for both the single-sewer and the two-sewer zero-width
            // cases.
            var f = new DataCheckFailRecord
            {
                Description = "管径に 0.0m が設定されています。",
                ErrorLv = DataCheckFailLv.Danger,
                Reference = ww,
                TargetClass = DefaultClass,
                TargetClassName = DataCheckObjectClassification.ToStringValue(DefaultClass),
            };
            // Result is shared by every check; in step 1 this is called after the parallel loop
            // ends.
            this.Result.Add(f);
        }
        /// <summary>
        /// AddHeightHighgerFailRecord メソッド
        /// </summary>
        private void AddHeightHighgerFailRecord(WaterWayDataRecord ww)
        {
            // Warning severity, referencing the sewer record whose bed exceeds the mesh ground
            // height.
            var f = new DataCheckFailRecord
            {
                Description = "底高が地盤高より高く設定されています。",
                ErrorLv = DataCheckFailLv.Warning,
                Reference = ww,
                TargetClass = DefaultClass,
                TargetClassName = DataCheckObjectClassification.ToStringValue(DefaultClass),
            };
            this.Result.Add(f);
        }
        /// <summary>
        /// AddHeightReverseFailRecord メソッド
        /// </summary>
        private void AddHeightReverseFailRecord(WaterWayDataRecord ww)
        {
            // Warning severity, raised once per center sewer record that step 3 flags.
            var f = new DataCheckFailRecord
            {
                Description = "底高の勾配がＶ字です。",
                ErrorLv = DataCheckFailLv.Warning,
                Reference = ww,
                TargetClass = DefaultClass,
                TargetClassName = DataCheckObjectClassification.ToStringValue(DefaultClass),
            };
            this.Result.Add(f);
        }

        /// <summary>
        /// AddEndConnectStateFailRecord メソッド
        /// </summary>
        private void AddEndConnectStateFailRecord(WaterWayDataRecord ww)
        {
            // Warning severity, shared by the ground-surface and channel-outflow cases of step 4.
            var f = new DataCheckFailRecord
            {
                Description = "流末処理設定が不整合の可能性があります",
                ErrorLv = DataCheckFailLv.Warning,
                Reference = ww,
                TargetClass = DefaultClass,
                TargetClassName = DataCheckObjectClassification.ToStringValue(DefaultClass),
            };
            this.Result.Add(f);
        }


        /// <summary>
        /// AddSewasgePumpBaseDeployStateFailRecord メソッド
        /// </summary>
        private void AddSewasgePumpBaseDeployStateFailRecord(PumpDataRecord pb)
        {
            // Unlike the water-way helpers, this one references the pump record itself and classes
            // it under PumpBaseSewage instead of DefaultClass.
            var f = new DataCheckFailRecord
            {
                Description = "排水機場メッシュ上に下水路が配置されていません。",
                ErrorLv = DataCheckFailLv.Warning,
                Reference = pb,
                TargetClass = DataCheckObecjt.PumpBaseSewage,
                TargetClassName = DataCheckObjectClassification.ToStringValue(DataCheckObecjt.PumpBaseSewage),
            };
            this.Result.Add(f);
        }

        /// <summary>
        /// AddSewasgePumpBaseRecvTankOfZeroFailRecord メソッド
        /// </summary>
        private void AddSewasgePumpBaseRecvTankOfZeroFailRecord(PumpDataRecord pb)
        {
            // One of the two Danger-level failures in this checker, tied to the pump record and
            // classed under PumpBaseSewage.
            var f = new DataCheckFailRecord
            {
                Description = "排水機場 受水槽体積が未設定です。",
                ErrorLv = DataCheckFailLv.Danger,
                Reference = pb,
                TargetClass = DataCheckObecjt.PumpBaseSewage,
                TargetClassName = DataCheckObjectClassification.ToStringValue(DataCheckObecjt.PumpBaseSewage),
            };
            this.Result.Add(f);
        }

        /// <summary>
        /// AddPumpBaseEndConnectStateFailRecord メソッド
        /// </summary>
        private void AddPumpBaseEndConnectStateFailRecord(WaterWayDataRecord ww)
        {
            // Although it comes from the pump-base check, it references the sewer record, so it is
            // classed under DefaultClass.
            var f = new DataCheckFailRecord
            {
                Description = "排水機場 設置下水路の流末処理設定が「次下水路へ流下」以外に設定されています。",
                ErrorLv = DataCheckFailLv.Warning,
                Reference = ww,
                TargetClass = DefaultClass,
                TargetClassName = DataCheckObjectClassification.ToStringValue(DefaultClass),
            };
            this.Result.Add(f);
        }



        /// <summary>
        /// AddWaterWatOnMeshAttrFailRecord メソッド
        /// </summary>
        private void AddWaterWatOnMeshAttrFailRecord(WaterWayDataRecord ww)
        {
            // Warning severity, added for each record of a sewer group on a mesh that
            // Utils.IsCalcMesh does not calculate.
            var f = new DataCheckFailRecord
            {
                Description = "下水路が計算対象外メッシュに配置されると、計算時に考慮されません。",
                ErrorLv = DataCheckFailLv.Warning,
                Reference = ww,
                TargetClass = DefaultClass,
                TargetClassName = DataCheckObjectClassification.ToStringValue(DefaultClass),
            };
            this.Result.Add(f);
        }


        #endregion
    }
}
