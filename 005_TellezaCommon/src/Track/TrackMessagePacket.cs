/*
 * Moves track data between a DataSet and an XML-serializable packet. To reads the Object,
 * DataSource, Message and Data tables into a TrackMessagePacket and can delta-compress its
 * messages; From rebuilds a DataSet with the CreateNewDs layout, first undoing compression when
 * SYS_Trans is 1. Compress replaces each message after the first with a difference from its
 * predecessor through TMessage, and Decompress restores them in the same order. The messages of a
 * compressed packet are therefore only usable as full values after Decompress.
 */
using System;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using System.Globalization;
using System.IO.Compression;

namespace Telleza.Common.Track
{
	public class TrackMessagePacket
	{
		static System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
		
		public TObject Object;
		[XmlArrayItem("I"), XmlArray("DS")]
		public TDataSource[] DataSources;
		[XmlArray("M"), XmlArrayItem("I")]
		public TMessage[] Messages;
		/// <summary>
		/// 0 means Messages hold full values, and 1 means entries after the first may be deltas
		/// from Compress; From and Decompress test it.
		/// </summary>
		public Int32 SYS_Trans = 0;

		/// <summary>
		/// Creates DataSet with specified tables for track data.
		/// </summary>
		private static DataSet CreateNewDs()
		{
		    // Every table uses the invariant culture, so string comparison and sorting do not
		    // depend on the server's culture.
		    var ds = new DataSet() {Locale = CultureInfo.InvariantCulture};

		    var tbl = new DataTable("DataSource") {Locale = CultureInfo.InvariantCulture};
		    tbl.Columns.Add("DataSourceId", typeof(int));
		    tbl.Columns.Add("ObjectId", typeof(int));
		    tbl.Columns.Add("Units", typeof(string));
		    tbl.Columns.Add("Format", typeof(string));
		    tbl.Columns.Add("Type", typeof(Int16));
		    tbl.Columns.Add("Min", typeof(double));
		    tbl.Columns.Add("Max", typeof(double));
		    tbl.Columns.Add("Name", typeof(string));
		    tbl.Columns.Add("SourceNameId", typeof(int));
		    tbl.Columns.Add("ClientDataSourceId", typeof(int));
		    ds.Tables.Add(tbl);

            tbl = new DataTable("Message") { Locale = CultureInfo.InvariantCulture };
		    tbl.Columns.Add("MessageId", typeof(long));
		    tbl.Columns.Add("ObjectId", typeof(int));
		    tbl.Columns.Add("VectorAngle", typeof(int));
		    tbl.Columns.Add("VectorSpeed", typeof(int));
		    tbl.Columns.Add("Altitude", typeof(int));
		    tbl.Columns.Add("GpsTime", typeof(DateTime));
		    tbl.Columns.Add("X", typeof(double));
		    tbl.Columns.Add("Y", typeof(double));
		    tbl.Columns.Add("VisibleSatelites", typeof(int));
		    tbl.Columns.Add("Flag", typeof(double));
		    ds.Tables.Add(tbl);
		
            tbl = new DataTable("Data") { Locale = CultureInfo.InvariantCulture };
		    // Data rows link to Message by MessageId and to DataSource by DataSourceId, and one
		    // message can have many rows.
		    tbl.Columns.Add("MessageId", typeof(long));
		    tbl.Columns.Add("DataSourceId", typeof(int));
		    tbl.Columns.Add("Value", typeof(double));
		    ds.Tables.Add(tbl);
		
            tbl = new DataTable("Object") { Locale = CultureInfo.InvariantCulture };
		    tbl.Columns.Add("ObjectId", typeof(int));
		    tbl.Columns.Add("ClientId", typeof(int));
		    tbl.Columns.Add("Number", typeof(string));
		    tbl.Columns.Add("Comment", typeof(string));
		    tbl.Columns.Add("DrivenDistance", typeof(string));
		    ds.Tables.Add(tbl);

		    // TachoData is created here, but neither To nor From reads or fills it.
		    tbl = new DataTable("TachoData") { Locale = CultureInfo.InvariantCulture };
		    tbl.Columns.Add("MessageId", typeof(long));
		    tbl.Columns.Add("TachoDriver1Id", typeof(string));
		    tbl.Columns.Add("TachoDriver2Id", typeof(string));
		    tbl.Columns.Add("TachoDriver1WorkingState", typeof(Int32));
		    tbl.Columns.Add("TachoDriver2WorkingState", typeof(Int32));
            tbl.Columns.Add("Driver1TimeRelatedState", typeof(Int32));
            tbl.Columns.Add("Driver2TimeRelatedState", typeof(Int32));
		    ds.Tables.Add(tbl);

		    return ds;
		}
		
		/// <summary>
		/// Converts a DataSet into TrackerMessagePackage
		/// </summary>
		/// <param name="ds"></param>
        /// <param name="compress">Indicates that track message compression should be performed.</param>
		public static TrackMessagePacket To(DataSet ds, bool compress)
		{
            TrackMessagePacket tp = new TrackMessagePacket();
            
		    // get Object object
			DataTable tbl = ds.Tables["Object"];
			// An empty Object table returns a bare packet: no data sources, no messages, no
			// compression, and SYS_Trans stays 0.
			if (tbl.Rows.Count == 0)
				return tp;

			// Only the first Object row is used; Convert.ToInt32 throws on DBNull ids, while
			// DBNull strings become empty.
			DataRow dr = tbl.Rows[0];
			TObject o = new TObject();
            o.Id = Convert.ToInt32(dr["ObjectId"], CultureInfo.InvariantCulture);
            o.ClientId = Convert.ToInt32(dr["ClientId"], CultureInfo.InvariantCulture);
            o.Number = Convert.ToString(dr["Number"], CultureInfo.InvariantCulture);
            o.Comment = Convert.ToString(dr["Comment"], CultureInfo.InvariantCulture);
			// Driven distance comes from the DataSet's extended property, not the Object table's
			// DrivenDistance column, and From writes both.
			if (ds.ExtendedProperties.Contains("DRIVEN_DISTANCE"))
                o.DrivenDistance = ds.ExtendedProperties["DRIVEN_DISTANCE"].ToString();

			tp.Object = o;

			tbl = ds.Tables["DataSource"];
			if (tbl.Rows.Count > 0)
			{
				TDataSource[] tds = new TDataSource[tbl.Rows.Count];	
				
				// Column positions are looked up once, so the row loop indexes by number instead
				// of by name.
				int dataSourceIdIdx = tbl.Columns.IndexOf("DataSourceId");
				int unitsIdx = tbl.Columns.IndexOf("Units");
				int formatIdx = tbl.Columns.IndexOf("Format");
				int typeIdx = tbl.Columns.IndexOf("Type");
				int minIdx = tbl.Columns.IndexOf("Min");
				int maxIdx = tbl.Columns.IndexOf("Max");
				int nameIdx = tbl.Columns.IndexOf("Name");
				int sourceNameIdIdx = tbl.Columns.IndexOf("SourceNameId");
                int clientDatasourceIdIdx = tbl.Columns.IndexOf("ClientDataSourceId");
			
				for(int j=0; j<tbl.Rows.Count; j++)
				{
					dr = tbl.Rows[j];

					tds[j] = new TDataSource();
                    tds[j].Id = Convert.ToInt32(dr[dataSourceIdIdx], CultureInfo.InvariantCulture);
					tds[j].Units = Convert.ToString(dr[unitsIdx], CultureInfo.InvariantCulture);
					tds[j].Format = Convert.ToString(dr[formatIdx], CultureInfo.InvariantCulture);
					tds[j].Type = Convert.ToInt16(dr[typeIdx], CultureInfo.InvariantCulture);
					tds[j].Min = Convert.ToDouble(dr[minIdx], CultureInfo.InvariantCulture);
					tds[j].Max = Convert.ToDouble(dr[maxIdx], CultureInfo.InvariantCulture);
					tds[j].Name = Convert.ToString(dr[nameIdx], CultureInfo.InvariantCulture);
					tds[j].SourceNameId = Convert.ToInt32(dr[sourceNameIdIdx], CultureInfo.InvariantCulture); 

					// A null client data source id becomes -1, which From turns back into DBNull.
					if (dr[clientDatasourceIdIdx] != DBNull.Value)
					{
                        tds[j].ClientDataSourceId = Convert.ToInt32(dr[clientDatasourceIdIdx], CultureInfo.InvariantCulture);
					}
					else
					{
						tds[j].ClientDataSourceId = -1;
					}
				}

				tp.DataSources = tds;
			}
		

			tbl = ds.Tables["Message"];
			if (tbl.Rows.Count > 0)
			{
				// Messages are emitted in GpsTime order through the table's default view, not in
				// row order, and this sort stays set on the caller's DataSet afterwards.
				TMessage[] tms = new TMessage[tbl.Rows.Count];			
			
				// get ordered by time DataView
				tbl.DefaultView.Sort = "GpsTime";

				// Sorting Data by MessageId lets FindRows fetch each message's values by key; with
				// ids 7, 7, 9, FindRows(7) returns both rows of 7.
				DataView dv = ds.Tables["Data"].DefaultView;
				dv.Sort = "MessageId";
			
				DataRowView[] dvFound;

				int dvDataSourceIdIdx = ds.Tables["Data"].Columns.IndexOf("DataSourceId");
				int dvValueIdx = ds.Tables["Data"].Columns.IndexOf("Value");

				for(int j=0; j<tbl.DefaultView.Count; j++)
				{
					DataRowView drv = tbl.DefaultView[j];

					tms[j] = new TMessage();
                    tms[j].Id = Convert.ToInt64(drv["MessageId"], CultureInfo.InvariantCulture);
                    tms[j].VectorSpeed = Convert.ToInt32(drv["VectorSpeed"], CultureInfo.InvariantCulture);
                    tms[j].VectorAngle = Convert.ToInt32(drv["VectorAngle"], CultureInfo.InvariantCulture);
                    tms[j].Altitude = Convert.ToInt32(drv["Altitude"], CultureInfo.InvariantCulture);
                    tms[j].GpsTime = Convert.ToDateTime(drv["GpsTime"], CultureInfo.InvariantCulture);
                    tms[j].X = Convert.ToDouble(drv["X"], CultureInfo.InvariantCulture);
                    tms[j].Y = Convert.ToDouble(drv["Y"], CultureInfo.InvariantCulture);
                    tms[j].VisibleSatelites = Convert.ToInt32(drv["VisibleSatelites"], CultureInfo.InvariantCulture);
					// Flag is read only if the column exists, so tables without it still convert
					// and Flag keeps its default.
					if (drv.Row.Table.Columns.IndexOf("Flag") > -1)
                        tms[j].Flag = Convert.ToDouble(drv["Flag"], CultureInfo.InvariantCulture);

					// The kind is forced to Local without shifting the clock value, so the stored
					// time is taken as local time.
					tms[j].GpsTime	= DateTime.SpecifyKind(tms[j].GpsTime, DateTimeKind.Local);

					dvFound = dv.FindRows(tms[j].Id);
					// A message with no Data rows keeps a null Data array.
					if (dvFound.Length > 0)
					{
						TData[] td = new TData[dvFound.Length];
						for(int i=0; i<dvFound.Length; i++)
						{
							td[i] = new TData();
                            td[i].DataSourceId = Convert.ToInt32(dvFound[i][dvDataSourceIdIdx], CultureInfo.InvariantCulture);
                            td[i].Value = Convert.ToDouble(dvFound[i][dvValueIdx], CultureInfo.InvariantCulture);
						}
						tms[j].Data = td;
					}
				}
			
				tp.Messages = tms;
			}
            
            // Compression runs last, after Messages are filled in time order, so each delta is
            // taken against the previous message by GpsTime.
            if(compress)
                tp.Compress();

			return tp;
		}

		/// <summary>
		/// Converts a TrackerMessagePacket into a DataSet
		/// </summary>
		/// <param name="tp"></param>
		public static DataSet From(TrackMessagePacket tp)
		{
			// A compressed packet is expanded in place first, so the caller's packet holds full
			// messages afterwards.
			if (tp.SYS_Trans == 1)
				tp.Decompress();
		
			// create empty DataSet with tables
			DataSet ds = CreateNewDs();

			// fill Object table
			DataTable tbl = ds.Tables["Object"];
		
			DataRow dr = tbl.NewRow();

			// Object must be set, because every DataSource and Message row also takes its ObjectId
			// from it.
			dr["ObjectId"] = tp.Object.Id;
			dr["ClientId"] = tp.Object.ClientId;
			dr["Number"] = tp.Object.Number;
			dr["Comment"] = tp.Object.Comment;
			dr["DrivenDistance"] = tp.Object.DrivenDistance;
			// The driven distance is mirrored into an extended property so that To can read it
			// back.
			ds.ExtendedProperties.Add("DRIVEN_DISTANCE", tp.Object.DrivenDistance);
		
			tbl.Rows.Add(dr);
		
			tbl = ds.Tables["DataSource"];
			TDataSource[] tds = tp.DataSources;
			if (tds != null && tds.Length > 0)
			{
				int dataSourceIdIdx = tbl.Columns.IndexOf("DataSourceId");
				int unitsIdx = tbl.Columns.IndexOf("Units");
				int formatIdx = tbl.Columns.IndexOf("Format");
				int typeIdx = tbl.Columns.IndexOf("Type");
				int minIdx = tbl.Columns.IndexOf("Min");
				int maxIdx = tbl.Columns.IndexOf("Max");
				int nameIdx = tbl.Columns.IndexOf("Name");
				int sourceNameIdIdx = tbl.Columns.IndexOf("SourceNameId");
				int clientDatasourceIdIdx = tbl.Columns.IndexOf("ClientDataSourceId");
				int objectIdIdx = tbl.Columns.IndexOf("ObjectId");
			
				for(int i=0; i<tds.Length; i++)
				{
					dr = tbl.NewRow();

					dr[objectIdIdx] = tp.Object.Id;
					dr[dataSourceIdIdx] = tds[i].Id;	
					dr[unitsIdx] = tds[i].Units;
					dr[formatIdx] = tds[i].Format;
					dr[typeIdx] = tds[i].Type;
					dr[minIdx] = tds[i].Min;
					dr[maxIdx] = tds[i].Max;
					dr[nameIdx] = tds[i].Name;
					dr[sourceNameIdIdx] = tds[i].SourceNameId;
				
					// -1 maps back to DBNull, matching To.
					if (tds[i].ClientDataSourceId != -1)
						dr[clientDatasourceIdIdx] = tds[i].ClientDataSourceId;
					else
						dr[clientDatasourceIdIdx] = DBNull.Value;

					tbl.Rows.Add(dr);
				}

				tp.DataSources = tds;
			}

			tbl = ds.Tables["Message"];
			TMessage[] tms = tp.Messages;
			if (tms != null && tms.Length > 0)
			{
				int messageIdIdx = tbl.Columns.IndexOf("MessageId");
				int vectorAngleIdx = tbl.Columns.IndexOf("VectorAngle");
				int vectorSpeedIdx = tbl.Columns.IndexOf("VectorSpeed");
				int altitudeIdx = tbl.Columns.IndexOf("Altitude");
				int gpsTimeIdx = tbl.Columns.IndexOf("GpsTime");
				int xIdx = tbl.Columns.IndexOf("X");
				int yIdx = tbl.Columns.IndexOf("Y");
				int objectIdIdx = tbl.Columns.IndexOf("ObjectId");
				int visibleSatelitesIdx = tbl.Columns.IndexOf("VisibleSatelites");
				int flagIdx = tbl.Columns.IndexOf("Flag");
				
				DataTable dataTbl = ds.Tables["Data"];

				int dataSourceIdIdx = dataTbl.Columns.IndexOf("DataSourceId");
				int valueIdx = dataTbl.Columns.IndexOf("Value");
				int messageIdIdx1 = dataTbl.Columns.IndexOf("MessageId");
			
				for(int i=0; i<tms.Length; i++)
				{
					dr = tbl.NewRow();

					dr[objectIdIdx] = tp.Object.Id;	
					dr[messageIdIdx] = tms[i].Id;
					dr[vectorSpeedIdx] = tms[i].VectorSpeed;
					dr[vectorAngleIdx] = tms[i].VectorAngle;
					dr[altitudeIdx] = tms[i].Altitude;
					dr[gpsTimeIdx] = tms[i].GpsTime;
					dr[xIdx] = tms[i].X;
					dr[yIdx] = tms[i].Y;
					dr[visibleSatelitesIdx] = tms[i].VisibleSatelites;
					// Flag is always written here, since CreateNewDs adds that column.
					dr[flagIdx] = tms[i].Flag;
				
					tbl.Rows.Add(dr);

					// Each TData becomes a Data row keyed by the message id, and messages keep
					// array order here, unlike To, which sorts by time.
					TData[] td = tms[i].Data;
					if (td != null && td.Length > 0)
					{
						for(int j=0; j<td.Length; j++)
						{
							dr = dataTbl.NewRow();

							dr[messageIdIdx1] = tms[i].Id;	
							dr[dataSourceIdIdx] = td[j].DataSourceId;
							dr[valueIdx] = td[j].Value;
						
							dataTbl.Rows.Add(dr);
						}
					}
				}
			}
		
			// AcceptChanges marks every added row Unchanged, so the DataSet reports no pending
			// changes to an adapter or to GetChanges.
			ds.AcceptChanges();

			// return result
			return ds;
		}

		/// <summary>
		/// Подготовка объекта для сжатия - вычисление всех дельт
		/// </summary>
		public void Compress()
        {
            // The flag is set even when there is nothing to compress, so Decompress may later run
            // on an empty or one-message packet and simply return.
            SYS_Trans = 1;

            if (Messages == null || Messages.Length == 0)
                return;

            TMessage TDelta;

            // T tracks the previous message as it was before replacement, because it is read from
            // Messages[i] before that slot is overwritten. For [A, B, C] the result is [A, Δ(A,B),
            // Δ(B,C)], and where Distinction returns null the full message stays.
            TMessage T = Messages[0];
            for (int i = 1; i < Messages.Length; i++)
            {
                TDelta = TMessage.Distinction(T, Messages[i]);
                T = Messages[i];
                if (TDelta != null)
                    Messages[i] = TDelta;
            }
        }

		/// <summary>
		/// Восстановление объекта после передачи - компенция всех дельт
		/// </summary>
		public void Decompress()
        {
            // Packets that were never compressed are left untouched.
            if (SYS_Trans != 1)
                return;

            if (Messages == null || Messages.Length == 0)
                return;

            // The result of Merge is not assigned, so each slot, as it stands after the call,
            // becomes the base for the next one. For [A, Δ(A,B), Δ(B,C)], slot 1 is merged against
            // A, then slot 2 against slot 1, matching the order Compress used.
            TMessage Current = Messages[0];

            for (int i = 1; i < Messages.Length; i++)
            {
                TMessage.Merge(Current, Messages[i]);
                Current = Messages[i];
            }
        }

	}
}
