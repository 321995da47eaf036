/*
 * Loads a client's geofencing rules from the session service into one data set, along with the
 * zones, zone groups, objects and warnings linked to them. It keys those tables and links them,
 * and passes create, update and delete requests back to the service. New rules get a fresh id, the
 * current client and default flag values. After each save, the whole rule set is fetched again and
 * merged into the existing data set. BeginSync is raised before that refresh and EndSync after it.
 */
using System;
using System.Data;
using System.Globalization;
using Telleza.Common.Track;
using tavl.DataExplorer;

namespace tavl.Warnings
{
	public class GeofencingRuleDataSource : DataSourceBase
	{
		public event EventHandler BeginSync = delegate { };

		public event EventHandler EndSync = delegate { };

		public GeofencingRuleDataSource()
			: base("GeofencingRule")
		{
		}

		/// <summary>
		/// The rule id becomes the parent key, and each of the four child tables is linked to it
		/// through its GeofencingRuleId column. The zone, zone group and object tables use
		/// composite keys, so a given zone, group or object appears at most once per rule. Warnings
		/// have their own id, so one rule may own several.
		/// </summary>
		protected override void ApplyRelations()
		{
			DataTable ruleTable = base.SourceDataSet.Tables["GEOFENCINGRULE"];
			DataTable ruleZoneTable = base.SourceDataSet.Tables["GRULEZONE"];
			DataTable ruleZoneGroupTable = base.SourceDataSet.Tables["GRULEZONEGROUP"];
			DataTable ruleObjectTable = base.SourceDataSet.Tables["GRULEOBJECT"];
			DataTable ruleWarningTable = base.SourceDataSet.Tables["GRULEWARNING"];
			DataColumn ruleIdColumn = ruleTable.Columns["GeofencingRuleId"];
			ruleTable.PrimaryKey = new DataColumn[]
			{
				ruleIdColumn
			};
			ruleZoneTable.PrimaryKey = new DataColumn[]
			{
				ruleZoneTable.Columns["ZoneId"],
				ruleZoneTable.Columns["GeofencingRuleId"]
			};
			ruleZoneGroupTable.PrimaryKey = new DataColumn[]
			{
				ruleZoneGroupTable.Columns["ZoneGroupId"],
				ruleZoneGroupTable.Columns["GeofencingRuleId"]
			};
			ruleObjectTable.PrimaryKey = new DataColumn[]
			{
				ruleObjectTable.Columns["ObjectId"],
				ruleObjectTable.Columns["GeofencingRuleId"]
			};
			ruleWarningTable.PrimaryKey = new DataColumn[]
			{
				ruleWarningTable.Columns["GRuleWarningId"]
			};
			DataRelation zoneRelation = new DataRelation("GRuleZoneGeofencingRule", ruleIdColumn, ruleZoneTable.Columns["GeofencingRuleId"]);
			DataRelation zoneGroupRelation = new DataRelation("GRuleZoneGroupGeofencingRule", ruleIdColumn, ruleZoneGroupTable.Columns["GeofencingRuleId"]);
			DataRelation objectRelation = new DataRelation("GRuleObjectGeofencingRule", ruleIdColumn, ruleObjectTable.Columns["GeofencingRuleId"]);
			DataRelation warningRelation = new DataRelation("GRuleWarningGeofencingRule", ruleIdColumn, ruleWarningTable.Columns["GeofencingRuleId"]);
			// Relations built with this constructor also create foreign key constraints by
			// default, so every child GeofencingRuleId must already exist in the rule table.
			base.SourceDataSet.Relations.AddRange(new DataRelation[]
			{
				zoneRelation,
				zoneGroupRelation,
				objectRelation,
				warningRelation
			});
		}

		public override void ReadDataByClient(int clientId)
		{
			// The fetched data set is installed before the base implementation runs.
			base.SetSourceDataSet(SessionData.Service.GetClientGeofencingRules(clientId));
			base.ReadDataByClient(clientId);
		}

		public override int Create(DataSet dataSet)
		{
			return SessionData.Service.CreateGeofencingRule(dataSet);
		}

		public override void Delete(DataRow row)
		{
			int ruleId = Convert.ToInt32(row["GeofencingRuleId"], CultureInfo.InvariantCulture);
			SessionData.Service.DeleteGeofencingRule(ruleId);
		}

		public override void Update(DataSet dataSet)
		{
			SessionData.Service.UpdateGeofencingRule(dataSet);
		}

		public override void DefaultValuesNeeded(DataOperationEventArgs e)
		{
			int nextId = DataSourceBase.GetNextId(base.SourceDataSet.Tables["GEOFENCINGRULE"], "GeofencingRuleId");
			e.RowView["GeofencingRuleId"] = nextId;
			e.RowView["ClientId"] = TrackData.ClientId;
			// The all-objects and all-zones flags start off and the assigned flags start on;
			// EndEdit then commits the row view edit.
			e.RowView["AllObjects"] = false;
			e.RowView["AllZones"] = false;
			e.RowView["AllGeoZones"] = false;
			e.RowView["AssignedObject"] = true;
			e.RowView["AssignedZone"] = true;
			e.RowView["AssignedZoneGr"] = true;
			e.RowView.EndEdit();
		}

		public override void Save(DataRow row)
		{
			base.Save(row);
			// After the base save, everything is reloaded from the service, so local rows are
			// replaced with the stored state.
			this.SynchronizeDataSource();
		}

		private void SynchronizeDataSource()
		{
			EventHandler beginSyncHandler = this.BeginSync;
			if (beginSyncHandler != null)
			{
				beginSyncHandler(this, EventArgs.Empty);
			}
			// Position is an index, not a key. If it was 3, the fourth row of the refreshed list
			// is selected again, which may be a different rule if rows were added or removed.
			int position = base.BindingSource.Position;
			DataSet clientGeofencingRules = SessionData.Service.GetClientGeofencingRules(TrackData.ClientId);
			base.SourceDataSet.Clear();
			base.SourceDataSet.Tables["GEOFENCINGRULE"].Rows.Clear();
			// The rule table is merged first, so child rows find their parent rows already
			// present.
			base.SourceDataSet.Tables["GEOFENCINGRULE"].Merge(clientGeofencingRules.Tables["GEOFENCINGRULE"]);
			base.SourceDataSet.Tables["GRULEZONE"].Merge(clientGeofencingRules.Tables["GRULEZONE"]);
			base.SourceDataSet.Tables["GRULEZONEGROUP"].Merge(clientGeofencingRules.Tables["GRULEZONEGROUP"]);
			base.SourceDataSet.Tables["GRULEOBJECT"].Merge(clientGeofencingRules.Tables["GRULEOBJECT"]);
			base.SourceDataSet.Tables["GRULEWARNING"].Merge(clientGeofencingRules.Tables["GRULEWARNING"]);
			// Marks the merged rows as unchanged, so the refresh itself does not show up as
			// pending edits.
			base.SourceDataSet.AcceptChanges();
			base.BindingSource.Position = position;
			EventHandler endSyncHandler = this.EndSync;
			if (endSyncHandler != null)
			{
				endSyncHandler(this, EventArgs.Empty);
			}
		}
	}
}
