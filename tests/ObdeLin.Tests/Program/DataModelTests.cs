/*
 * Checks data-model rules with no window shown: records built in code, a whole DataManager sent
 * through BinaryFormatter and read back with ProjectFileBinder, and the numbering MeshArrayInit
 * gives a mesh table. Each test builds its own objects, so they share no state and may run in any
 * order.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using ObdeLin.Data;
using Xunit;

namespace ObdeLin.Tests.Program
{
	/// <summary>
	/// The data model's rules that the saved project and the engine files rest on.
	/// </summary>
	public class DataModelTests
	{
		/// <summary>Water level lists whose records are dropped at once.</summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static System.Collections.Generic.List<double>[] LevelsOfDroppedRecords()
		{
			// Kept out of line (NoInlining) so that none of the hundred records stays reachable
			// from the caller's frame; only their lists, each built for 3 entries, are handed
			// back.
			return Enumerable.Range(0, 100).Select(i => new DuctLineBottomDataRecord(3).WaterLevelData).ToArray();
		}

		[Fact]
		public void PipeOutletLevelsKeptByTheirUserOutliveTheirRecord()
		{
			var levels = LevelsOfDroppedRecords();
			// A full collection, then the finalizers it queued, both run before the lists are
			// checked, so anything a record does when collected has happened by then.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			Assert.All(levels, list => Assert.Equal(3, list.Count));
		}

		[Fact]
		public void ProjectWithMeshesRiversWaterwaysAndPumpsSurvivesTheSaveFormat()
		{
			var data = new DataManager();
			data.MeshMapData.MeshArrayInit(3, 2);
			var main = new RiverChannel();
			var branch = new RiverChannel { Index = 1 };
			data.RiverChannelTbl.RiverChannels.AddRange(new[] { main, branch });
			var outlet = new RiverSection { LeftBrokenPoint = new BrokenPoint { BankPosition = BankPositionType.Left, InflowMeshID = 5 } };
			main.InsertRiverSectionToLast(new RiverSection());
			main.InsertRiverSectionToLast(outlet);
			main.ReBuildSectionIndex();
			branch.InsertRiverSectionToLast(new RiverSection());
			// The branch's list takes the very object that ends the main channel, so the save must
			// keep one outlet shared by two channels and by the pump.
			branch.Sections.Add(outlet);
			var mesh = data.MeshMapData.MeshRecords[1, 1];
			WaterWayDataRecord way;
			data.WaterWayData.UpdateRecord(false, mesh.MeshNumber, MeshBase.MeshDirection.東側, ref mesh, data.InputOrderCount.InputCount, out way);
			data.PumpData.PumpDataRecords.Add(new PumpDataRecord { PumpPositionMesh = 5, OutflowRiverSection = outlet });
			// An analysis run leaves the tables' mesh look-ups bound to it, and the project is saved after it.
			data.DmyMesh.GetMeshDataTableDelegate = data.Enbankment.GetMeshDataTableDelegate =
				data.PumpData.GetMeshDataTableDelegate = data.ManHoleData.GetMeshDataTableDelegate = () => data.MeshMapData;

			// As frmMain.ProjectSave writes the project and frmMain.OpenFile reads it.
			DataManager copy;
			using (var stream = new MemoryStream())
			{
				new BinaryFormatter().Serialize(stream, data);
				stream.Position = 0;
				copy = new BinaryFormatter { Binder = new ProjectFileBinder() }.Deserialize(stream) as DataManager;
			}

			MeshRecord found;
			// In the 3 × 2 table mesh 5 is the middle of the southern row, so its west neighbour
			// is 4.
			Assert.True(copy.MeshMapData.GetMeshRecord(5, out found));
			Assert.Equal(4, found.ConnectMeshWest);
			var rivers = copy.RiverChannelTbl;
			int count;
			rivers.GetBrokenPointCount(out count);
			Assert.Equal(1, count);
			rivers.GetSideFlowCount(out count);
			Assert.Equal(0, count);
			rivers.GetRiverSecCount(out count);
			// The two channels' lists hold four entries between them, one of them the shared
			// outlet, and three sections are expected.
			Assert.Equal(3, count);
			var sections = rivers.RiverChannels.SelectMany(r => r.Sections).ToList();
			// The right broken point and the side inflow were never set; after loading they must
			// be the same Empty instances, not copies of them.
			Assert.All(sections, s => Assert.Same(BrokenPoint.Empty, s.RightBrokenPoint));
			Assert.All(sections, s => Assert.Same(SideInFlowQuantity.Empty, s.SideInflow));
			var copiedOutlet = rivers.RiverChannels[0].Sections[1];
			string id;
			// The broken point leads back to the very section object the copied main channel
			// holds, named 1-2.
			Assert.Same(copiedOutlet, rivers.GetRiverSecFromBrokenPoint(copiedOutlet.LeftBrokenPoint, out id).Value);
			Assert.Equal("1-2", id);
			Assert.Equal(RiverConnectingState.ConnectingLowerSection, RiverChannelTable.GetRiverConnectingState(rivers.RiverChannels[1]));
			Assert.Same(copiedOutlet, copy.PumpData.PumpDataRecords.Single().OutflowRiverSection);
			// The look-up bound before saving does not come back with the copy.
			Assert.Null(copy.PumpData.GetMeshDataTableDelegate);

			WaterWayDataGroup group;
			Assert.True(copy.WaterWayData.SearchGroup(mesh.MeshNumber, out group));
			// Each waterway record read back refers to the group that holds it.
			Assert.Same(group, group.WaterWayRecords.Single(r => r.WaterWayPosition == MeshBase.MeshDirection.東側).ParentRefer);
		}

		[Fact]
		public void MeshRangeIsNumberedRowByRowFromTheNorthWestWithItsNeighbours()
		{
			var table = new DataManager().MeshMapData;
			table.MeshArrayInit(3, 2);

			// number: north east south west, X-Ixravio column/row (rows counted from the south)
			var meshes = table.MeshRecords.Cast<MeshRecord>().OrderBy(m => m.MeshNumber).Select(m => string.Format("{0}: {1} {2} {3} {4}, {5}/{6}",
				m.MeshNumber, m.ConnectMeshNorth, m.ConnectMeshEast, m.ConnectMeshSouth, m.ConnectMeshWest, m.IxravioMeshColIndex, m.IxravioMeshRowIndex));
			// Numbers run 1 to 3 along the northern row and 4 to 6 along the southern one, with -1
			// for a side that has no neighbour; the X-Ixravio row counts from the south, so the
			// northern row is 2.
			Assert.Equal(new[]
			{
				"1: -1 2 4 -1, 1/2", "2: -1 3 5 1, 2/2", "3: -1 -1 6 2, 3/2",
				"4: 1 5 -1 -1, 1/1", "5: 2 6 -1 4, 2/1", "6: 3 -1 -1 5, 3/1"
			}, meshes);
			Assert.All(table.MeshRecords.Cast<MeshRecord>(), m => Assert.Same(m, table.MeshRecords[m.MeshRealXIndex, m.MeshRealYIndex]));
			MeshRecord found;
			Assert.True(table.GetMeshRecord(6, out found));
			Assert.Same(table.MeshRecords[2, 1], found);
			// Numbers past 6, and zero, are not found.
			Assert.False(table.GetMeshRecord(7, out found));
			Assert.False(table.GetMeshRecord(0, out found));
		}
	}
}
