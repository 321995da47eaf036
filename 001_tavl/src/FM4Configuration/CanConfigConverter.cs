/*
 * Splits each row's output mask byte into eight bool columns for editing and packs them back. Row
 * i of the extended table matches row i of the source table.
 */
namespace tavl.FM4Configuration 
{
	using System;
	using System.Data;
	using System.Globalization;

    public static class CanConfigConverter
    {
		public static DataTable ToExtendedCanConfig(DataTable canConfig)
		{
			var extendedCanConfig = new DataTable("ExtendedCANConfig");
			for (var i = 0; i < 8; i++)
			{
				extendedCanConfig.Columns.Add(string.Format("Output_Data_Mask_Bit_{0}", i), typeof(bool));
			}


			foreach (DataRow row in canConfig.Rows)
		    {
			    byte rowValue;
				// If parsing fails, for example on empty text or a number above 255, rowValue
				// stays 0 and all eight flags are false. A value of "5" sets bits 0 and 2.
				byte.TryParse(row["OuptputMask"].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out rowValue);
				//there is needed to keep cultureInfo format
			    object[] dataObjects =
			    {
				    (rowValue & 0x01) != 0, 
				    (rowValue & 0x02) != 0, 
				    (rowValue & 0x04) != 0,
				    (rowValue & 0x08) != 0,
				    (rowValue & 0x10) != 0, 
				    (rowValue & 0x20) != 0, 
				    (rowValue & 0x40) != 0, 
				    (rowValue & 0x80) != 0
			    };

			    extendedCanConfig.Rows.Add(dataObjects);
		    }

		    return extendedCanConfig;
		}

		public static void ToCanConfig(DataTable extendedCanConfig, DataTable canConfig, int canCount)
		{
			// Only the first canCount rows are written back, and both tables need at least that
			// many rows or the row indexer throws.
			for (var rowIndex = 0; rowIndex < canCount; rowIndex++)
			{
				var extendedRow = extendedCanConfig.Rows[rowIndex];
				
				// ORing all bits into one byte
				byte result = 0;
				for (var i = 0; i < 8; i++)
				{
					if(Convert.ToBoolean(extendedRow[string.Format("Output_Data_Mask_Bit_{0}", i)]))
					{
						// Each bit is added at most once, so the sum equals an OR: bits 0 and 2
						// give 1 + 4 = 5, which is stored as "5".
						result += (byte)(1 << i);
					}
				}
				
				canConfig.Rows[rowIndex][Constants.FM5OUTPUTMASK_PROP_NAME] = result.ToString(CultureInfo.InvariantCulture);
			}
		}
    }
}
