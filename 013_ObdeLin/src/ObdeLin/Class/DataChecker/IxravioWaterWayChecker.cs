/*
 * Runs consistency checks on channel data from the data manager and stores one DataCheckFailRecord
 * per problem in Result. Validate resets Result, then calls five checks in a fixed order. Each
 * check first gathers failing records, several of them through Parallel.ForEach into concurrent
 * bags, and then passes them to an Add...FailRecord helper on the calling thread, so the Result
 * list is only changed serially. Channel records are grouped per mesh number and sit on a north or
 * east side; ground heights come from the mesh table. Zero widths and unset tank volumes are
 * Danger, and every other finding is a Warning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ObdeLin.Data;

namespace ObdeLin.Class.DataChecker
{
	public class IxravioWaterWayChecker : DataCheckerBase
	{
		/// <summary>
		/// Used as the target class for all findings except the pump-base placement and tank-volume
		/// ones, which use PumpBaseWaterWay.
		/// </summary>
		private const DataCheckObecjt DefaultClass = DataCheckObecjt.WaterWay;

		public IxravioWaterWayChecker(DataManager mgr)
			: base(mgr)
		{

		}

		/// <summary>
		/// ① 畦畔有り指定のメッシュに寸法値が「0」が存在するかどうかのチェック
		/// </summary>
		private void ValidateOfWidthIsZero()
		{
			var wwTbl = _mgr.WaterWayData;
			// Groups are visited in parallel; failures are collected in a concurrent bag and added
			// to Result afterwards, so the order of records is not fixed.
			var step1Fails = new System.Collections.Concurrent.ConcurrentBag<WaterWayDataRecord>();
			Parallel.ForEach(wwTbl.WaterWayGroup, wwGrpRec =>
			{
				// Only groups with one or two channel records are checked; a count of 0 or more
				// than 2 matches no case.
				var cnt = wwGrpRec.WaterWayRecords.Count(t => t.HasIxravioWaterWay);
				switch (cnt)
				{
					// With one channel present, width is read by the position of the record that
					// holds the channel.
					case 1:
						double width;
						var chRec = wwGrpRec.WaterWayRecords.First(r => r.HasIxravioWaterWay);
						// A north channel is measured by WidthY and an east channel by WidthX. Any
						// other position throws, and Parallel.ForEach rethrows it wrapped in an
						// AggregateException.
						switch (chRec.WaterWayPosition)
						{
							case MeshBase.MeshDirection.北側:
								width = wwGrpRec.IxravioWaterWayWidthY;
								break;
							case MeshBase.MeshDirection.東側:
								width = wwGrpRec.IxravioWaterWayWidthX;
								break;
							default:
								throw new ArgumentOutOfRangeException();
						}

						// The absolute value falls below double.Epsilon only for an exact zero, so
						// a width of 0.001 passes.
						if (Math.Abs(width - 0.0) < double.Epsilon)
							step1Fails.Add(chRec);
						break;
					// With both channels present, the north and east widths are each tested.
					case 2:
						if (Math.Abs(wwGrpRec.IxravioWaterWayWidthY - 0.0) < double.Epsilon)
						{
							var t = wwGrpRec.WaterWayRecords.First(t1 => t1.WaterWayPosition == MeshBase.MeshDirection.北側);
							step1Fails.Add(t);
						}
						if (Math.Abs(wwGrpRec.IxravioWaterWayWidthX - 0.0) < double.Epsilon)
						{
							var t = wwGrpRec.WaterWayRecords.First(t1 => t1.WaterWayPosition == MeshBase.MeshDirection.東側);
							step1Fails.Add(t);
						}
						break;
				}
			});

			// Results are added after the parallel loop ends, so Result is only touched by one
			// thread.
			step1Fails.ToList().ForEach(AddWidthZeroFailRecord);
		}

		/// <summary>
		/// ②底高と地盤高の大小のチェック
		/// </summary>
		private void ValidateOfHeghtHigherThanAlti()
		{
			var meshTbl = _mgr.MeshMapData;
			var wwTbl = _mgr.WaterWayData;

			var step2Fails = new System.Collections.Concurrent.ConcurrentBag<WaterWayDataRecord>();

			var step2xFails = new System.Collections.Concurrent.ConcurrentBag<WaterWayDataRecord>();

			Parallel.ForEach(wwTbl.WaterWayGroup, wwGrpRec =>
			{
				var meshRec = Utils.GetMeshRecord(meshTbl, wwGrpRec.MeshNumber); //メッシュテーブルにメッシュ番号が存在しない場合が存在するらしい。。。
				// Groups with no matching mesh record are skipped by this check.
				if (meshRec != null)
				{
					// Channels that do not flow down into the ground surface fail when their
					// bottom is above the mesh's average ground height. For example, a bottom of
					// 3.2 over ground at 3.0 is flagged as too high.
					var exAlti = wwGrpRec.WaterWayRecords.Where(wwRec => wwRec.IxravioWaterWayHeight > meshRec.AverageGroundHigher
						&& wwRec.IxravioWaterWayAttribute != Class.Ixravio.IxravioWaterWayAttr.FlowDownInGroundSurface
						&& wwRec.HasIxravioWaterWay).ToArray();
					if (exAlti.Any())
					{
						foreach (var rec in exAlti)
						{
							step2Fails.Add(rec);
						}
					}

					// Channels that flow down into the ground surface fail the other way, when
					// their bottom is below ground. A bottom exactly at ground height passes both
					// tests.
					var shortAlti = wwGrpRec.WaterWayRecords.Where(wwRec => wwRec.IxravioWaterWayHeight < meshRec.AverageGroundHigher
						&& wwRec.IxravioWaterWayAttribute == Class.Ixravio.IxravioWaterWayAttr.FlowDownInGroundSurface
						&& wwRec.HasIxravioWaterWay).ToArray();

					if (shortAlti.Any())
					{
						foreach (var rec in shortAlti)
						{
							step2xFails.Add(rec);
						}
					}
				}
			});

			step2Fails.ToList().ForEach(AddHeightHighgerFailRecord);
			step2xFails.ToList().ForEach(AddHeightLowerFailRecord);
		}

		/// <summary>
		/// ③底高勾配勾配Ｖ字チェック	
		/// ④流末処理設定が「次排水路」基づく不整合チェック
		/// </summary>
		private void ValdateOfGradientAndEndPoint()
		{
			var meshTbl = _mgr.MeshMapData;
			var wwTbl = _mgr.WaterWayData;

			var step3Fails = new System.Collections.Concurrent.ConcurrentBag<WaterWayDataRecord>();
			var step4Fails = new System.Collections.Concurrent.ConcurrentBag<WaterWayDataRecord>();

			Parallel.ForEach(wwTbl.WaterWayGroup, wwGrpRec =>
			{
				var cnt = wwGrpRec.WaterWayRecords.Count(t => t.HasIxravioWaterWay);
				// Steps 3 and 4 only look at groups with exactly one channel record.
				if (cnt == 1)
				{
					//③底高勾配Ｖ字チェック
					var centerMeshRec = Utils.GetMeshRecord(meshTbl, wwGrpRec.MeshNumber);
					if (centerMeshRec == null)
					{
						// Returning from the lambda skips only this group, not the whole loop.
						return;
					}
					var centerWwRec = wwGrpRec.WaterWayRecords.First(t => t.HasIxravioWaterWay);
					var sideList = Utils.GetSideMeshWithMeshDirection(meshTbl, centerMeshRec);
					var sideWw = Utils.GetSideWaterWayWithMeshDirection(wwTbl, sideList);
					var cnt2 = 0;
					// cnt2 counts the neighbour entries paired with the channel's side that also
					// hold a record on that same side. Entries 0 and 2 are paired with north and
					// entries 1 and 3 with east. A missing neighbour is null and adds nothing.
					switch (centerWwRec.WaterWayPosition)
					{
						case MeshBase.MeshDirection.北側:
							if (sideWw[0] != null)
							{
								var a = sideWw[0].WaterWayRecords.Any(t => t.WaterWayPosition == MeshBase.MeshDirection.北側);
								if (a)
									cnt2++;
							}

							if (sideWw[2] != null)
							{
								var a = sideWw[2].WaterWayRecords.Any(t => t.WaterWayPosition == MeshBase.MeshDirection.北側);
								if (a)
									cnt2++;
							}
							break;
						case MeshBase.MeshDirection.東側:
							if (sideWw[1] != null)
							{
								var a = sideWw[1].WaterWayRecords.Any(t => t.WaterWayPosition == MeshBase.MeshDirection.東側);
								if (a)
									cnt2++;
							}

							if (sideWw[3] != null)
							{
								var a = sideWw[3].WaterWayRecords.Any(t => t.WaterWayPosition == MeshBase.MeshDirection.東側);
								if (a)
									cnt2++;
							}
							break;
						default:
							throw new ArgumentOutOfRangeException();
					}

					// A V shape is tested only when both paired neighbours match and the centre
					// record is the only record in its group.
					if (cnt2 == 2 && centerWwRec.ParentRefer.WaterWayRecords.Count == 1)
					{
						// This scans every non-null neighbour, not just the paired two. It counts
						// records that sit above the centre bottom, are the single record in their
						// group on the centre's side, and hold a channel.
						var ws = sideWw.Where(t => t != null).SelectMany(p => p.WaterWayRecords.Where(l =>
						{
							if (l.IxravioWaterWayHeight > centerWwRec.IxravioWaterWayHeight)
							{
								var cnt3 =
									l.ParentRefer.WaterWayRecords.Count(
										t => t.WaterWayPosition == centerWwRec.WaterWayPosition);
								if (cnt3 == 1 && l.ParentRefer.WaterWayRecords.Count == 1)
								{
									return l.HasIxravioWaterWay;
								}
							}
							return false;
						}));

						// Two or more higher neighbours mark the centre as a low point. For
						// example, a centre at 1.0 between neighbours at 1.5 and 1.2 gives 2 and
						// is flagged.
						if (ws.Count() >= 2)
							step3Fails.Add(centerWwRec);
					}

					//④流末処理設定が「次排水路＝他流末」基づく不整合チェック
					if (cnt2 == 1) //中央排水路の片側に畦畔水路が配置されているか（自身を含めて3箇所があるか）
					{
						// Three attributes pass without a check. Any attribute not listed here,
						// such as FlowDownInGroundSurface, reaches default and throws.
						switch (centerWwRec.IxravioWaterWayAttribute)
						{
							case Class.Ixravio.IxravioWaterWayAttr.Nothing:
							case Class.Ixravio.IxravioWaterWayAttr.WaterWayorSewageOnly:
							case Class.Ixravio.IxravioWaterWayAttr.FixedWaterLv:
								break;
							case Class.Ixravio.IxravioWaterWayAttr.FlowDownInSewageOrWaterWay:
								{
									//下水道を配置または今から配置する場合下水道の高さよりも高い水路は不整合とする。
									//両方に配置されていれば、Eastの高さを見る。
									var cnt4 = wwGrpRec.WaterWayRecords.Count(t => (t.HasIxravioSewage));
									WaterWayDataRecord ww = null;
									// One sewage record is used as is; with two, the east one is
									// used. Any other count leaves ww null and skips the check.
									switch (cnt4)
									{
										case 1:
											ww = wwGrpRec.WaterWayRecords.First(t => t.HasIxravioSewage);
											break;
										case 2:
											ww = wwGrpRec.WaterWayRecords.First(t => t.HasIxravioSewage && t.WaterWayPosition == MeshBase.MeshDirection.東側);
											break;
									}

									if (ww != null)
									{
										// Flags a channel bottom below the chosen sewage height.
										// For example, a bottom of 2.0 against sewage at 2.5 is
										// flagged.
										if (centerWwRec.IxravioWaterWayHeight < ww.IxravioSewageHeight)
											step4Fails.Add(centerWwRec);
									}
								}
								break;
							default:
								throw new ArgumentOutOfRangeException();
						}
					}
				}
			});

			// V-shape findings are added before end-connection findings.
			step3Fails.ToList().ForEach(AddHeightReverseFailRecord);
			step4Fails.ToList().ForEach(AddEndConnectStateFailRecord);
		}

		/// <summary>
		/// ⑥排水機場の「設置排水路」が必ず存在しているかどうかのチェック及び
		/// ⑦排水機場に設置されている水路が流末処理設定が「その他」場合（次に下水道へ落とせない）
		/// </summary>
		private void ValdateOfWaterWayPumpBaseEndPoint()
		{
			var wwTbl = _mgr.WaterWayData;
			var pumpTbl = _mgr.IxravioWaterWayPumpBase;
			// With no pump table, none of the pump checks run.
			if (pumpTbl == null) return;

			// Plain lists are enough here because this loop runs sequentially.
			var step6Fails = new List<PumpDataRecord>();
			var step7Fails = new List<WaterWayDataRecord>();
			var step8Fails = new List<PumpDataRecord>();

			foreach (var rec in pumpTbl.PumpDataRecords)
			{
				var tmpM = rec;
				// Only the first group with the pump's mesh number is examined, even if more
				// match.
				var tmpWwList =
					wwTbl.WaterWayGroup.Where(t => t.MeshNumber == tmpM.PumpPositionMesh).ToList();

				// A pump whose mesh has no channel group is reported only for placement; it never
				// gets the tank-volume check.
				if (tmpWwList.Count == 0)
				{
					step6Fails.Add(rec);
				}
				else
				{
					var tmpWwGrp = tmpWwList[0];
					if (tmpWwGrp.WaterWayRecords != null)
					{
						// Every channel record in that group whose end handling is not
						// WaterWayorSewageOnly is reported.
						step7Fails.AddRange(
							tmpWwGrp.WaterWayRecords.Where(
							ww => ww.HasIxravioWaterWay && ww.IxravioWaterWayAttribute != ObdeLin.Class.Ixravio.IxravioWaterWayAttr.WaterWayorSewageOnly));
						// A zero or negative receiving-tank volume is reported, but only when the
						// group's record list is not null.
						if (rec.IxravioRecvTankVolume <= 0)
						{
							step8Fails.Add(rec);
						}
					}
				}
			}

			// Findings are added as placement, then end connection, then tank volume.
			step6Fails.ForEach(AddWaterWayPumpBaseDeployStateFailRecord);
			step7Fails.ForEach(AddPumpBaseEndConnectStateFailRecord);
			step8Fails.ForEach(AddWaterWayPumpPumpBaseRecvTankOfZeroFailRecord);
		}

		/// <summary>
		/// ⑧計算対象メッシュに畦畔排水路が配置されているかどうか
		/// </summary>
		private void ValidateMeshAttr()
		{
			var wwTbl = _mgr.WaterWayData;
			var fails = new List<WaterWayDataRecord>();
			// Only groups holding at least one channel are tested. When the mesh is not a
			// calculation target, every record in the group is reported, including records without
			// a channel.
			foreach (var wwGrpRec in wwTbl.WaterWayGroup.Where(r => r.WaterWayRecords.Any(w => w.HasIxravioWaterWay)))
			{
				var isCalcMesh = Utils.IsCalcMesh(_mgr, wwGrpRec.MeshNumber);
				if (!isCalcMesh)
				{
					fails.AddRange(wwGrpRec.WaterWayRecords);
				}
			}
			fails.ForEach(AddWaterWatOnMeshAttrFailRecord);
		}

		public override void Validate()
		{
			// A new list on each call keeps findings from a previous Validate out of this one.
			Result = new List<DataCheckFailRecord>();

			ValidateOfWidthIsZero();

			ValidateOfHeghtHigherThanAlti();

			ValdateOfGradientAndEndPoint();

			ValdateOfWaterWayPumpBaseEndPoint();

			ValidateMeshAttr();
		}

		/// <summary>
		/// Each helper builds one record with a fixed message and level, keeps the checked record
		/// as Reference, and appends it to Result.
		/// </summary>
		private void AddWidthZeroFailRecord(WaterWayDataRecord ww)
		{
			var rec = new DataCheckFailRecord
			{
				Description = "水路幅に 0.0m が設定されています。",
				ErrorLv = DataCheckFailLv.Danger,
				Reference = ww,
				TargetClass = DefaultClass,
				TargetClassName = DataCheckObjectClassification.ToStringValue(DefaultClass)
			};
			Result.Add(rec);
		}

		private void AddHeightHighgerFailRecord(WaterWayDataRecord ww)
		{
			var rec = new DataCheckFailRecord
			{
				Description = "底高が地盤高より高く設定されています。",
				ErrorLv = DataCheckFailLv.Warning,
				Reference = ww,
				TargetClass = DefaultClass,
				TargetClassName = DataCheckObjectClassification.ToStringValue(DefaultClass)
			};
			Result.Add(rec);
		}

		private void AddHeightLowerFailRecord(WaterWayDataRecord ww)
		{
			var rec = new DataCheckFailRecord
			{
				Description = "底高が地盤高より低く設定されています。",
				ErrorLv = DataCheckFailLv.Warning,
				Reference = ww,
				TargetClass = DefaultClass,
				TargetClassName = DataCheckObjectClassification.ToStringValue(DefaultClass)
			};
			Result.Add(rec);
		}

		private void AddHeightReverseFailRecord(WaterWayDataRecord ww)
		{
			var rec = new DataCheckFailRecord
			{
				Description = "底高の勾配がＶ字です。",
				ErrorLv = DataCheckFailLv.Warning,
				Reference = ww,
				TargetClass = DefaultClass,
				TargetClassName = DataCheckObjectClassification.ToStringValue(DefaultClass)
			};
			Result.Add(rec);
		}

		private void AddEndConnectStateFailRecord(WaterWayDataRecord ww)
		{
			var rec = new DataCheckFailRecord
			{
				Description = "流末処理設定が不整合の可能性があります。",
				ErrorLv = DataCheckFailLv.Warning,
				Reference = ww,
				TargetClass = DefaultClass,
				TargetClassName = DataCheckObjectClassification.ToStringValue(DefaultClass)
			};
			Result.Add(rec);
		}

		/// <summary>
		/// Pump-base findings reference the PumpDataRecord rather than a channel record and use the
		/// PumpBaseWaterWay class.
		/// </summary>
		private void AddWaterWayPumpBaseDeployStateFailRecord(PumpDataRecord pb)
		{
			var rec = new DataCheckFailRecord
			{
				Description = "排水機場メッシュ上に排水路が配置されていません。",
				ErrorLv = DataCheckFailLv.Warning,
				Reference = pb,
				TargetClass = DataCheckObecjt.PumpBaseWaterWay,
				TargetClassName = DataCheckObjectClassification.ToStringValue(DataCheckObecjt.PumpBaseWaterWay)
			};
			Result.Add(rec);
		}

		private void AddWaterWayPumpPumpBaseRecvTankOfZeroFailRecord(PumpDataRecord pb)
		{
			var rec = new DataCheckFailRecord
			{
				Description = "排水機場 受水槽体積が未設定です。",
				ErrorLv = DataCheckFailLv.Danger,
				Reference = pb,
				TargetClass = DataCheckObecjt.PumpBaseWaterWay,
				TargetClassName = DataCheckObjectClassification.ToStringValue(DataCheckObecjt.PumpBaseWaterWay)
			};
			Result.Add(rec);
		}

		/// <summary>
		/// This pump-related finding still references the channel record and uses DefaultClass.
		/// </summary>
		private void AddPumpBaseEndConnectStateFailRecord(WaterWayDataRecord ww)
		{
			var rec = new DataCheckFailRecord
			{
				Description = "排水機場 設置排水路の流末処理設定が「次排水路へ流下」以外に設定されています。",
				ErrorLv = DataCheckFailLv.Warning,
				Reference = ww,
				TargetClass = DefaultClass,
				TargetClassName = DataCheckObjectClassification.ToStringValue(DefaultClass)
			};
			Result.Add(rec);
		}

		private void AddWaterWatOnMeshAttrFailRecord(WaterWayDataRecord ww)
		{
			var rec = new DataCheckFailRecord
			{
				Description = "排水路が計算対象外メッシュに配置されると、計算時に考慮されません。",
				ErrorLv = DataCheckFailLv.Warning,
				Reference = ww,
				TargetClass = DefaultClass,
				TargetClassName = DataCheckObjectClassification.ToStringValue(DefaultClass)
			};
			Result.Add(rec);
		}
	}
}
