/*
 * Builds the maintenance-service object form that matches the service model's Type. Each form gets
 * the result of `Clone()` on the object model rather than the caller's instance, or null when none
 * is given. Date and ignition types each get their own form class. The CAN, GPS and odometer
 * mileage types share one form class and differ only in caption. Any other type throws.
 */
using System;

using tavl.Properties;
using Telleza.Common;

namespace tavl.UserControls.MaintenanceServices
{
	public static class FrmMaintenanceServiceObjectFactory
	{
		#region Public Methods

		/// <summary>
		/// Creates new FrmMaintenanceServiceObject form instance.
		/// </summary>
		/// <param name="objectId">Object ID value.</param>
		/// <param name="maintenanceServiceModel">Complete maintenance service model.</param>
		/// <param name="maintenanceServiceObjectModel">Complete maintenance service object model (Can be null).</param>
		/// <returns>Created FrmMaintenanceServiceObject form instance.</returns>
		/// <exception cref="NotImplementedException"/>
		public static FrmMaintenanceServiceObjectBase CreateFrmMaintenanceServiceObject(int objectId,
			MaintenanceServiceModel maintenanceServiceModel, MaintenanceServiceObjectModel maintenanceServiceObjectModel)
		{
			// `maintenanceServiceModel` must be non-null, because its Type is read by the switch;
			// `maintenanceServiceObjectModel` may be null, and the forms then receive null.
			MaintenanceServiceObjectModel maintenanceServiceObjectModelClone = null;
			/* Create maintenance service object model clone */
			if (maintenanceServiceObjectModel != null)
			{
				maintenanceServiceObjectModelClone =
					(MaintenanceServiceObjectModel)maintenanceServiceObjectModel.Clone();
			}
			/* Create separate FrmMaintenanceServiceObject forms according to maintenance service type */
			switch (maintenanceServiceModel.Type)
			{
				case MaintenanceServiceType.ServiceByDate:
					return new FrmMaintenanceServiceObjectDate(objectId, maintenanceServiceModel,
							maintenanceServiceObjectModelClone)
						{
							Caption = Resources.FrmMaintenanceSrvObjFactory_SrvByDate_Caption
						};
				case MaintenanceServiceType.ServiceByIgnitionWorkTime:
					return new FrmMaintenanceServiceObjectIgnition(objectId, maintenanceServiceModel,
							maintenanceServiceObjectModelClone)
						{
							Caption = Resources.FrmMaintenanceSrvObjFactory_SrvByIgnitionWorktime_Caption
						};
				// This and the next two mileage cases build the same form type; only the resource
				// caption tells them apart here.
				case MaintenanceServiceType.ServiceByCANMileage:
					return new FrmMaintenanceServiceObjectMileage(objectId, maintenanceServiceModel,
							maintenanceServiceObjectModelClone)
						{
							Caption = Resources.FrmMaintenanceSrvObjFactory_SrvByCANMileage_Caption
						};
				case MaintenanceServiceType.ServiceByGPSMileage:
					return new FrmMaintenanceServiceObjectMileage(objectId, maintenanceServiceModel,
							maintenanceServiceObjectModelClone)
						{
							Caption = Resources.FrmMaintenanceSrvObjFactory_SrvByGPSMileage_Caption
						};
				case MaintenanceServiceType.ServiceByOdometerMileage:
					return new FrmMaintenanceServiceObjectMileage(objectId, maintenanceServiceModel,
							maintenanceServiceObjectModelClone)
						{
							Caption = Resources.FrmMaintenanceSrvObjFactory_SrvByOdometerMileage_Caption
						};
				// Any Type value not listed above, including an unlisted integer cast to the enum,
				// ends here, so callers must handle `NotImplementedException`.
				default:
					throw new NotImplementedException("CreateFrmMaintenanceServiceObject()");
			}
		}

		#endregion
	}
}
