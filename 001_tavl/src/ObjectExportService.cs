/*
 * Writes a client's objects, each with its tracking module and two SIM slots, to a
 * semicolon-separated text file with one line per object. Export writes at once from a data set
 * cached per client id; on a cache miss it records the file name and starts an asynchronous web
 * service request. The completion handler merges the result into the cache and then writes any
 * file still pending for that client. ExtractItems joins the data set's tables through id-keyed
 * dictionaries, from GPRS configurations up to objects.
 */
namespace tavl
{

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using Jalterex.Logging;
using Jalterex.Windows.Forms;

public sealed class ObjectExportService {
	private static readonly ILog Log = LogManager.GetLogger(typeof(ObjectExportService));
	private static readonly object Lock = new object();
	/// <summary>
	/// Created lazily under Lock by Instance, so the constructor and its event subscription run
	/// once per process.
	/// </summary>
	private static volatile ObjectExportService _instance;

	/// <summary>
	/// One data set per client id; later results for the same client are merged into it rather than
	/// replacing it.
	/// </summary>
	private readonly ConcurrentDictionary<int, DataSet> _resultSets = new ConcurrentDictionary<int, DataSet>();
	/// <summary>
	/// File names waiting for a request to complete. A second Export for the same client before
	/// completion replaces the name, so only the latest file is written.
	/// </summary>
	private readonly ConcurrentDictionary<int, string> _pendingExportFileNames = new ConcurrentDictionary<int, string>();

	private ObjectExportService()
	{
		// Every completion of this request goes through the handler, including requests started
		// elsewhere.
		SessionData.Service.GetClientObjectsExtCompleted += OnGetClientObjectsExtCompleted;
	}

	public static ObjectExportService Instance
	{
		get
		{
			lock (Lock)
			{
				if (_instance == null)
				{
					_instance = new ObjectExportService();
				}
				return _instance;
			}
		}
	}

	public void Export(int clientId, string fileName)
	{
		if (clientId <= 0)
		{
			throw new ArgumentOutOfRangeException("clientId", "The client id must be a positive number.");
		}
		if (String.IsNullOrWhiteSpace(fileName))
		{
			throw new ArgumentNullException("fileName");
		}

		// Started before either branch. It is stopped after writing, when writing fails, or in the
		// handler's error branch, but not when the request is cancelled or returns no usable
		// client.
		OperationsExtensions.Start(Operations.ObjectExport, null, null);

		DataSet dataSet;
		if (!_resultSets.TryGetValue(clientId, out dataSet) || dataSet == null)
		{
			_pendingExportFileNames.AddOrUpdate(clientId, fileName, (_, f) => fileName);
			// The handler's error branch reads TaskArgs[0] back as the client id, so the argument
			// order matters.
			var userState = new UserState("ObjectExportService.Export", new object[] { clientId, fileName });
			SessionData.Service.GetClientObjectsExtAsync(clientId, true, userState);
			return;
		}

		Export(dataSet, fileName);
	}

	private void Export(DataSet dataSet, string fileName)
	{
		try
		{
			// Materialising the items before opening the file means a failed join throws before
			// FileMode.Create truncates an existing file.
			var items = ExtractItems(dataSet).ToArray();
			using (var stream = File.Open(fileName, FileMode.Create, FileAccess.Write, FileShare.Read))
			using (var writer = new StreamWriter(stream))
			{
				foreach (var item in items)
				{
					writer.WriteLine(item);
				}
			}
			OperationsExtensions.Stop(Operations.ObjectExport);
		}
		catch (Exception e)
		{
			OperationsExtensions.Stop(Operations.ObjectExport);
			Log.ErrorFormat("Export({0}): {1}", fileName, e);
			ControlExtensions.BeginInvoke(MainForm.Instance, new Action(() =>
				XtraMessageBox.Show(MainForm.Instance, Properties.Resources.ObjectExportError, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand)));
		}
	}

	private static IEnumerable<Item> ExtractItems(DataSet objectsDataSet)
	{
		// A missing table becomes an empty one, so its lookups stay empty instead of throwing.
		var emptyTable = new DataTable("EMPTY");
		var objectTable = objectsDataSet.Tables["OBJECT"] ?? emptyTable;
		var moduleObjectTable = objectsDataSet.Tables["MODULEOBJECT"] ?? emptyTable;
		var moduleTable = objectsDataSet.Tables["MODULE"] ?? emptyTable;
		var simCardModuleTable = objectsDataSet.Tables["SIMCARDMODULE"] ?? emptyTable;
		var simCardTable = objectsDataSet.Tables["SIMCARD"] ?? emptyTable;
		var gprsConfig1Table = objectsDataSet.Tables["GPRSCONFIG1"] ?? emptyTable;
		var simCard2ModuleTable = objectsDataSet.Tables["SIMCARD2MODULE"] ?? emptyTable;
		var simCard2Table = objectsDataSet.Tables["SIMCARD2"] ?? emptyTable;
		var gprsConfig2Table = objectsDataSet.Tables["GPRSCONFIG2"] ?? emptyTable;

		// Keeping the first row per configuration id tolerates duplicates here. The other
		// ToDictionary calls throw on a duplicate id, and Export's catch reports that as an export
		// error.
		var gprsConfig1Rows = gprsConfig1Table.AsEnumerable()
			.Select(x => Tuple.Create(x.Field<int>("GprsConfigurationId"), x))
			.GroupBy(x => x.Item1)
			.Select(x => Tuple.Create(x.Key, x.First().Item2))
			.ToDictionary(x => x.Item1, x => new
			{
				Apn = x.Item2.Field<string>("Apn"),
				Login = x.Item2.Field<string>("GprsLogin"),
				Password = x.Item2.Field<string>("GprsPassword")
			});

		var gprsConfig2Rows = gprsConfig2Table.AsEnumerable()
			.Select(x => Tuple.Create(x.Field<int>("GprsConfigurationId"), x))
			.GroupBy(x => x.Item1)
			.Select(x => Tuple.Create(x.Key, x.First().Item2))
			.ToDictionary(x => x.Item1, x => new
			{
				Apn = x.Item2.Field<string>("Apn"),
				Login = x.Item2.Field<string>("GprsLogin"),
				Password = x.Item2.Field<string>("GprsPassword")
			});

		// A row with no configuration id is looked up under -1.
		var simCard1Rows = simCardTable.AsEnumerable()
			.ToDictionary(x => x.Field<int>("SimCardId"), x => new
			{
				GsmNumber = x.Field<string>("GsmNumber"),
				GprsConfiguration = gprsConfig1Rows.GetValue(x.Field<int?>("GprsConfigurationId") ?? -1, null)
			});

		var simCard2Rows = simCard2Table.AsEnumerable()
			.ToDictionary(x => x.Field<int>("SimCardId"), x => new
			{
				GsmNumber = x.Field<string>("GsmNumber"),
				GprsConfiguration = gprsConfig2Rows.GetValue(x.Field<int?>("GprsConfigurationId") ?? -1, null)
			});

		var simCard1ModuleMap = simCardModuleTable.AsEnumerable()
			.ToDictionary(x => x.Field<int>("ModuleId"), x => x.Field<int>("SimCardId"));

		var simCard2ModuleMap = simCard2ModuleTable.AsEnumerable()
			.ToDictionary(x => x.Field<int>("ModuleId"), x => x.Field<int>("SimCardId"));

		// A null type or modification id is cast to the enum as -1. Module id 0 is the key used
		// when no SIM card is mapped to the module.
		var moduleRows = moduleTable.AsEnumerable()
			.ToDictionary(x => x.Field<int>("ModuleId"), x => new
			{
				Imei = x.Field<string>("Imei"),
				Type = (ModuleType)(x.Field<int?>("ModuleTypeId") ?? -1),
				Modification = (ModuleTypeModification)(x.Field<int?>("ModuleTypeModificationId") ?? -1),
				SimCard1 = simCard1Rows.GetValue(simCard1ModuleMap.GetValue(x.Field<int>("ModuleId"), 0), null),
				SimCard2 = simCard2Rows.GetValue(simCard2ModuleMap.GetValue(x.Field<int>("ModuleId"), 0), null)
			});

		// Each object maps to at most one module; a second row for the same object throws.
		var objectModuleMap = moduleObjectTable.AsEnumerable()
			.ToDictionary(x => x.Field<int>("ObjectId"), x => x.Field<int>("ModuleId"));

		var objectRows = objectTable.AsEnumerable()
			.ToDictionary(x => x.Field<int>("ObjectId"), x => new
			{
				Number = x.Field<string>("Number"),
				Comment = x.Field<string>("Comment"),
				Module = moduleRows.GetValue(objectModuleMap.GetValue(x.Field<int>("ObjectId"), 0), null)
			});

		foreach (var pair in objectRows)
		{
			var item = new Item
			{
				Number = pair.Value.Number,
				Comment = pair.Value.Comment
			};
			var module = pair.Value.Module;
			// An object without a module yields only Number and Comment, with default Type and
			// Modification values and no GPRS fields.
			if (module == null)
			{
				yield return item;
				continue;
			}

			item.IMEI = module.Imei;
			item.Type = module.Type;
			item.Modification = module.Modification;
			// Both slots are always emitted, and a missing SIM becomes an empty GprsInfo. This
			// keeps the column count fixed: the missing slot adds four empty fields.
			item.GprsInfos = new[] { module.SimCard1, module.SimCard2 }
				.Select(x => x == null
					? new GprsInfo()
					: new GprsInfo
					{
						GsmNumber = x.GsmNumber,
						Apn = x.GprsConfiguration != null ? x.GprsConfiguration.Apn : null,
						ApnLogin = x.GprsConfiguration != null ? x.GprsConfiguration.Login : null,
						ApnPassword = x.GprsConfiguration != null ? x.GprsConfiguration.Password : null
					})
				.ToArray();
			yield return item;
		}
	}

	private void OnGetClientObjectsExtCompleted(object sender, WebRef.GetClientObjectsExtCompletedEventArgs e)
	{
		MainForm.Instance.RemoveAsyncOperation(e.UserState);
		if (e.Error != null)
		{
			Log.ErrorFormat("GetClientObjectsExtCompleted: {0}", e.Error);
			// Only an export's own request carries its method name and client id.
			var userState = e.UserState as UserState;
			// Only a failure of this service's own request clears its pending name and stops the
			// operation. Other failures are only logged.
			if (userState != null && userState.MethodName == "ObjectExportService.Export")
			{
				string pendingFileName;
				// Without this, the stale file name would be written by the next successful result
				// for that client.
				_pendingExportFileNames.TryRemove((int)userState.TaskArgs[0], out pendingFileName);
				OperationsExtensions.Stop(Operations.ObjectExport);
				ControlExtensions.BeginInvoke(MainForm.Instance, new Action(() =>
					XtraMessageBox.Show(MainForm.Instance, Properties.Resources.ObjectExportError, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand)));
			}
			return;
		}

		if (e.Cancelled)
		{
			if (Log.IsDebugEnabled)
			{
				Log.DebugFormat("Webservice request GetClientObjectsExtCompleted cancelled by user.");
			}
			return;
		}

		var dataSet = e.Result;
		if (dataSet == null || dataSet.Tables["Client"] == null)
		{
			return;
		}

		var clientTable = dataSet.Tables["Client"];
		// The client id comes from the first Client row. An empty table gives 0, and that result
		// is dropped.
		var clientId = clientTable.AsEnumerable().Select(x => x.Field<int>("ClientId")).FirstOrDefault();
		if (clientId <= 0)
		{
			return;
		}

		// The merged cached set is returned, so the export below sees earlier and new rows
		// together.
		dataSet = _resultSets.AddOrUpdate(clientId, dataSet, (_, x) =>
		{
			x.Merge(dataSet);
			return x;
		});

		string fileName;
		// A result with no pending export only refreshes the cache.
		if (!_pendingExportFileNames.TryRemove(clientId, out fileName) || String.IsNullOrWhiteSpace(fileName))
		{
			return;
		}

		Export(dataSet, fileName);
	}

	private sealed class Item
	{
		public Item()
		{
			GprsInfos = new List<GprsInfo>();
		}

		public string Number { get; set; }
		public string Comment { get; set; }
		public string IMEI { get; set; }
		public ModuleType Type { get; set; }
		public ModuleTypeModification Modification { get; set; }
		public IList<GprsInfo> GprsInfos { get; set; }

		public override string ToString()
		{
			// Null fields render as empty text. A line with a module has 5 object fields plus 4
			// fields per slot, 13 in all, for example "N1;c;123;T;M;g1;a;l;p;;;;".
			return String.Join(";", new object[] { Number, Comment, IMEI, Type, Modification }.Concat(GprsInfos));
		}
	}

	private sealed class GprsInfo
	{
		public string GsmNumber { get; set; }
		public string Apn { get; set; }
		public string ApnLogin { get; set; }
		public string ApnPassword { get; set; }

		public override string ToString()
		{
			return String.Join(";", new[] { GsmNumber, Apn, ApnLogin, ApnPassword });
		}
	}
}

}
