/*
 * Turns the application theme setting into an observable stream and maps each theme to DevExpress
 * grid format conditions. Those conditions style message rows by a status column. The stream
 * listens to PropertyChanged on AppConfig.Default and keeps only "Theme" changes. It seeds one
 * value so subscribers get the current theme, then throttles and drops repeats. The Inverted theme
 * gets bold coloured text, and every other theme gets coloured row backgrounds.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;

namespace tavl
{
	public static class Themes
	{
		/// <summary>
		/// Gets current theme notificator. Prevents unnecessary notifications if theme is not changed.
		/// </summary>
		public static IObservable<Theme> Theme
		{
			// Each read builds a new observable; each subscription attaches its own
			// PropertyChanged handler and removes it when disposed.
			get
			{
				var config = AppConfig.Default;
				const string propertyName = "Theme";

				// Because of Throttle, even the seeded value arrives only after 0.1 s without
				// further changes. It is delivered on the Rx default scheduler, not on the thread
				// that raised the event.
				return Observable
					.FromEventPattern<System.ComponentModel.PropertyChangedEventHandler, System.ComponentModel.PropertyChangedEventArgs>(
						h => config.PropertyChanged += h,
						h => config.PropertyChanged -= h)
					.Select(x => x.EventArgs.PropertyName)
					.Where(x => string.Equals(x, propertyName))
					.StartWith(propertyName)
					.Select(x => config.Theme)
					// Throttle to decrease (and ignore) too frequent theme notifications.
					.Throttle(TimeSpan.FromSeconds(0.1))
					.DistinctUntilChanged();
			}
		}

		public static IObservable<StyleFormatCondition[]> MessageGridStyle(GridColumn statusGridColumn)
		{
			// Each distinct theme produces a fresh array of conditions for the given column.
			return Theme.Select(x => CreateGridMessageStatusStyles(x, statusGridColumn));
		}

		static StyleFormatCondition[] CreateGridMessageStatusStyles(Theme theme, GridColumn statusGridColumn)
		{
			switch(theme)
			{
				// Only Inverted selects the text-based styles; any other theme value falls back to
				// background colours.
				case tavl.Theme.Inverted:
					return CreateNlcGridMessageStatusStyles(statusGridColumn);
				default:
					return CreateDefaultGridMessageStatusStyles(statusGridColumn);
			}
		}

		static StyleFormatCondition[] CreateDefaultGridMessageStatusStyles(GridColumn statusGridColumn)
		{
			var statusStyles = new[]{
				new StyleFormatCondition {
					// Status 0 is red, 1 is green and anything above 1 is orange; a status below 0
					// matches none of the three.
					ApplyToRow = true,
					Column = statusGridColumn,
					Condition = FormatConditionEnum.Equal,
					Value1 = "0",
					Appearance = { BackColor = System.Drawing.Color.IndianRed, Options = { UseBackColor = true } }
				},
				new StyleFormatCondition
				{
					ApplyToRow = true,
					Column = statusGridColumn,
					Condition = FormatConditionEnum.Equal,
					Value1 = "1",
					Appearance = { BackColor = System.Drawing.Color.MediumSeaGreen, Options = { UseBackColor = true } }
				},
				new StyleFormatCondition
				{
					ApplyToRow = true,
					Column = statusGridColumn,
					Condition = FormatConditionEnum.Greater,
					Value1 = "1",
					Appearance = { BackColor = System.Drawing.Color.Orange,  Options = { UseBackColor = true } }
				}
			};

			return statusStyles;
		}

		static StyleFormatCondition[] CreateNlcGridMessageStatusStyles(GridColumn statusGridColumn)
		{
			// One Font instance is shared by all three conditions, and each call creates a new
			// one.
			var highlightFont = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
			var statusStyles = new[]{
				new StyleFormatCondition
				{
					ApplyToRow = true,
					Column = statusGridColumn,
					Condition = FormatConditionEnum.Equal,
					Value1 = "0",
					Appearance = {
						ForeColor = System.Drawing.Color.DarkRed,
						Font = highlightFont,
						Options = { UseForeColor = true, UseFont = true }
					}
				},
				new StyleFormatCondition
				{
					ApplyToRow = true,
					Column = statusGridColumn,
					Condition = FormatConditionEnum.Equal,
					Value1 = "1",
					Appearance = {
						ForeColor = System.Drawing.Color.DarkGreen,
						Font = highlightFont,
						Options = { UseForeColor = true, UseFont = true }
					}
				},
				new StyleFormatCondition
				{
					ApplyToRow = true,
					Column = statusGridColumn,
					Condition = FormatConditionEnum.Greater,
					Value1 = "1",
					Appearance = {
						ForeColor = System.Drawing.Color.OrangeRed,
						Font = highlightFont,
						Options = { UseForeColor = true, UseFont = true }
					}
				}
			};

			return statusStyles;
		}
	}
}
