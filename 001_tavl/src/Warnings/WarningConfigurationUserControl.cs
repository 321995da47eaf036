/*
 * Edits a user's warning settings, held in a DataSet that the session's web service returns
 * asynchronously, through check boxes, combo boxes, a numeric box, masked no-data timeout boxes
 * and a tree of warning types and zones. Loading the control, or calling SaveAndSynchronize, calls
 * ReadConfigurationAsync, which raises BeginRead, empties the tree and starts the request. The
 * completion handler stores the DataSet, adds keys and relations, rebinds the controls, rebuilds
 * the tree and raises EndRead. Tree checks are written into the SUBSCRIBEDWARNING and
 * SUBSCRIBEDWARNINGZONE tables through Subscribe and Unsubscribe, and color picks into PARAMETER
 * rows. Most user edits raise ValueChanged, and Save sends the whole DataSet back to the service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Jalterex.IO.Zones;
using Jalterex.Logging;

using Telleza.Common;
using Telleza.Common.Track;
using tavl.WebRef;

using ClientProperties = tavl.Properties.Settings;

using DevExpress.XtraEditors;

namespace tavl.Warnings
{
	public partial class WarningConfigurationUserControl : XtraUserControl
	{
		private static readonly ILog Log =
			LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Result of the last completed read. It stays null until the first read completes; until
		/// then SaveChanges only stores the sound file path.
		/// </summary>
		private DataSet _dataSet;

		/// <summary>
		/// True only while CreateSubscriptionsTree runs. AfterCheck reads it so that checks set
		/// while building keep parent nodes in step but do not touch the tables or raise
		/// ValueChanged.
		/// </summary>
		private bool _treeBuild;

		/// <summary>
		/// Set by AfterCheck just before it changes a parent's Checked in code. BeforeCheck cancels
		/// code-driven check changes on the top node unless this is true.
		/// </summary>
		private bool _wantToModifyRootNodeCheckState;

		/// <summary>
		/// Backing delegates for the public events below, which are declared with explicit add and
		/// remove accessors.
		/// </summary>
		private event EventHandler _beginRead;
		private event EventHandler _endRead;

		private event EventHandler _valueChanged;
		
		public WarningConfigurationUserControl( )
		{
			InitializeComponent( );

			// Adds every public static property that Color declares, which are its named colors,
			// so that each combo item can be turned back into a Color by Color.FromName.
			Type structType = typeof(Color);
			System.Reflection.PropertyInfo[] propInfoList = structType.GetProperties( System.Reflection.BindingFlags.DeclaredOnly |
				System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public );

			foreach( System.Reflection.PropertyInfo c in propInfoList )
			{
				warningForeColorComboBox.Items.Add( c.Name );
			}

			// Uses the DesignMode property declared below, not the base one. The service hooks and
			// user lookups run only at run time.
			if( !DesignMode )
			{
				SessionData.Service.GetWarningConfigurationCompleted += new
					GetWarningConfigurationCompletedEventHandler( Service_GetWarningConfigurationCompleted );

				// Removing a new delegate works because delegates compare by target and method.
				// This stops the shared service from calling back into a disposed control.
				Disposed += delegate
				{
					SessionData.Service.GetWarningConfigurationCompleted -= new
						GetWarningConfigurationCompletedEventHandler( Service_GetWarningConfigurationCompleted );
				};

				// Only admins and power users get the color combo enabled here. Other users keep
				// whatever Enabled value the resources gave it.
				if( UserRoles.IsAdminOrPowerUser( SessionData.ClientContext.User ) )
				{
					warningForeColorComboBox.Enabled = true;
				}

				CheckForExtraFeatures( );
				// No index is selected yet and auto refresh is unchecked, so this call leaves the
				// sound file controls disabled until data arrives.
				UpdateSoundFileSelectionAccessability( );
			}
		}

		public event EventHandler BeginRead
		{
			add { _beginRead += value; }
			remove { _beginRead -= value; }
		}

		public event EventHandler EndRead
		{
			add { _endRead += value; }
			remove { _endRead -= value; }
		}

		public event EventHandler ValueChanged
		{
			add { _valueChanged += value; }
			remove { _valueChanged -= value; }
		}

		/// <summary>
		/// Sends the DataSet without reading it back, so the tree and bindings keep the local row
		/// states.
		/// </summary>
		public void Save( )
		{
			SaveChanges( );
		}

		/// <summary>
		/// Reading after saving replaces the DataSet and rebuilds the tree from the server's view
		/// of the data.
		/// </summary>
		public void SaveAndSynchronize( )
		{
			SaveChanges( );
			ReadConfigurationAsync( );
		}

		protected virtual void OnBeginRead( )
		{
			if( _beginRead != null )
			{
				_beginRead( this, EventArgs.Empty );
			}
		}

		protected virtual void OnEndRead( )
		{
			if( _endRead != null )
			{
				_endRead( this, EventArgs.Empty );
			}
		}

		protected virtual void OnValueChanged( )
		{
			if( _valueChanged != null )
			{
				_valueChanged( this, EventArgs.Empty );
			}
		}

		/// <summary>
		/// The sound file path comes from client settings, not from the DataSet. Setting the text
		/// raises TextChanged and therefore ValueChanged.
		/// </summary>
		private void WarningConfigurationUserControl_Load( object sender, EventArgs e )
		{
			soundFileTextBox.Text = ClientProperties.Default.AlertSoundFile;

			if( !DesignMode )
			{
				ReadConfigurationAsync( );
			}
		}

		#region IsInDesignMode

		/// <summary>
		/// Hides the inherited DesignMode with the IsInDesignMode check. The constructor and Load
		/// both rely on it.
		/// </summary>
		public bool DesignMode
		{
			get { return this.IsInDesignMode( ); }
		}

		#endregion

		private void Service_GetWarningConfigurationCompleted( object sender, GetWarningConfigurationCompletedEventArgs e )
		{
			// The operation is unregistered before the error check, so a failed request does not
			// stay registered with MainForm.
			MainForm.Instance.RemoveAsyncOperation( e.UserState );

			// A failed request is rethrown here, so EndRead is not raised on that path.
			if( e.Error != null )
			{
				throw e.Error;
			}

			// On cancel only a log line is written. The tree stays empty because
			// ReadConfigurationAsync cleared it, but EndRead is still raised.
			if( e.Cancelled )
			{
				if( Log.IsDebugEnabled )
				{
					Log.Debug( "GetWarningConfigurationAsync request cancelled by user." );
				}
			}
			else
			{
				_dataSet = e.Result;

				ApplyDataSetRelations( );

				// A stored RefreshRate of 0 means auto refresh is off. Any positive value turns
				// the check box on.
				autoRefreshCheckBox.Checked = ( int )_dataSet.Tables[ "WARNINGCONFIGURATION" ].Rows[ 0 ][ "RefreshRate" ] > 0;

				// OnNew is read as a short, so the column must hold Int16 values or the cast
				// throws.
				short onNew = ( short )_dataSet.Tables[ "WARNINGCONFIGURATION" ].Rows[ 0 ][ "OnNew" ];
				soundFileTextBox.Enabled = ( onNew == 1 && autoRefreshCheckBox.Checked );
				selectSoundFileButton.Enabled = ( onNew == 1 && autoRefreshCheckBox.Checked );

				// Called explicitly because setting Checked to its current value raises no
				// CheckedChanged.
				CheckAutoRefreshEnabled( );

				Binding b = new Binding( "Checked", _dataSet, "WarningConfiguration.Enabled", false,
						DataSourceUpdateMode.OnPropertyChanged );
				// Each read builds new bindings, and a control property can hold only one binding,
				// so the old one is removed first.
				enabledCheckBox.DataBindings.Clear( );
				enabledCheckBox.DataBindings.Add( b );

				// The numeric box's minimum is now 30. A stored rate such as 10 is raised to 30
				// before binding so the bound Value stays in range. AcceptChanges keeps this
				// adjustment from counting as a pending edit.
				if( autoRefreshCheckBox.Checked && ( int )_dataSet.Tables[ "WARNINGCONFIGURATION" ].Rows[ 0 ][ "RefreshRate" ] < 30 )
				{
					_dataSet.Tables[ "WARNINGCONFIGURATION" ].Rows[ 0 ][ "RefreshRate" ] = 30;
					_dataSet.Tables[ "WARNINGCONFIGURATION" ].AcceptChanges( );
				}

				Binding refreshRateBinding = new Binding( "Value", _dataSet, "WarningConfiguration.RefreshRate", false,
					DataSourceUpdateMode.OnPropertyChanged );
				refreshRateNumericUpDown.DataBindings.Clear( );
				refreshRateNumericUpDown.DataBindings.Add( refreshRateBinding );

				// The combo item index is stored directly as the OnNew value, so item order must
				// match the stored codes 0 to 3.
				Binding onNewBinding = new Binding( "SelectedIndex", _dataSet, "WarningConfiguration.OnNew", false,
					DataSourceUpdateMode.OnPropertyChanged );
				onNewComboBox.DataBindings.Clear( );
				onNewComboBox.DataBindings.Add( onNewBinding );

				Binding allwaysBinding = new Binding( "SelectedIndex", _dataSet, "WarningConfiguration.Allways", false,
					DataSourceUpdateMode.OnPropertyChanged );
				allwaysComboBox.DataBindings.Clear( );
				allwaysComboBox.DataBindings.Add( allwaysBinding );

				CreateSubscriptionsTree( );

				if( groupControlNoDataTimeout.Visible )
				{
					// Rows with no ClientId in this subfamily act as defaults. Each one is taken
					// over for this client by setting ClientId, clearing ParameterId and recording
					// its Name.
					DataView dataView = new DataView( _dataSet.Tables[ "PARAMETER" ] );
					List<string> existingParemeters = new List<string>( );

					dataView.RowFilter = "ClientId IS NULL AND Subfamily = 'TAVL.CONFIG.WARNING.NODATATIMEOUT' AND Family = 4";
					if( dataView.Count > 0 )
					{
						foreach( DataRowView row in dataView )
						{
							row[ "ClientId" ] = TrackData.ClientId;
							row[ "ParameterId" ] = DBNull.Value;
							existingParemeters.Add( row[ "Name" ].ToString( ) );
						}
					}

					// Rows of the subfamily whose Name matches a taken-over default are marked
					// Added so they are inserted. All other rows of the subfamily are marked
					// Modified. SetAdded and SetModified need an Unchanged row, hence the
					// AcceptChanges first.
					foreach( DataRow row in _dataSet.Tables[ "PARAMETER" ].Rows )
					{
						if( row[ "SubFamily" ].ToString( ).Trim( ) == "TAVL.CONFIG.WARNING.NODATATIMEOUT" )
						{
							if( existingParemeters.Exists( s => s == row[ "Name" ].ToString( ) ) )
							{
								row.AcceptChanges( );
								row.SetAdded( );
							}
							else
							{
								row.SetModified( );
							}
						}
					}

					// Each no-data control binds to a DataView filtered by Name. The binding then
					// works on that single PARAMETER row.
					DataView dataViewNoDataTimeoutEnabled = new DataView( _dataSet.Tables[ "PARAMETER" ] )
					{
						RowFilter = "Name = 'NoDataTimeout_Enabled'"
					};
					Binding noDataEnavledBinding = new Binding( "Checked", dataViewNoDataTimeoutEnabled, "ParamValue",
						false, DataSourceUpdateMode.OnPropertyChanged );
					// When ParamValue asks for object, the check box's bool is stored as text,
					// such as "True".
					noDataEnavledBinding.Parse += delegate( object bindSender, ConvertEventArgs bindEx )
					{
						if( bindEx.DesiredType == typeof( object ) )
						{
							bindEx.Value = bindEx.Value.ToString( );
						}
					};
					// Boolean.Parse accepts only "True" or "False" in any letter case; any other
					// stored text makes formatting throw.
					noDataEnavledBinding.Format += delegate( object bindSender, ConvertEventArgs bindEx )
					{
						if( bindEx.DesiredType == typeof( bool ) )
						{
							bindEx.Value = Boolean.Parse( bindEx.Value.ToString( ) );
						}
					};
					noDataTimoutChbx.DataBindings.Clear( );
					noDataTimoutChbx.DataBindings.Add( noDataEnavledBinding );

					DataView dataViewNoDataTimeout = new DataView( _dataSet.Tables[ "PARAMETER" ] )
					{
						RowFilter = "Name = 'NoDataTimeoutDuration'"
					};
					Binding noDataTimeoutBinding = new Binding( "Text", dataViewNoDataTimeout, "ParamValue", false,
						DataSourceUpdateMode.OnPropertyChanged );
					// The masked text, for example "00:01:02:05", becomes "00010205" and then 3725
					// seconds. AmendtTextBoxValue runs before the type check.
					noDataTimeoutBinding.Parse += delegate( object bindSender, ConvertEventArgs bindEx )
					{
						string newValue = AmendtTextBoxValue( bindEx.Value.ToString( ) );

						if( bindEx.DesiredType == typeof( string ) )
						{
							bindEx.Value = StringToSeconds( newValue );
						}
					};
					// Stored seconds become eight digits for the mask, for example 3725 becomes
					// "00010205".
					noDataTimeoutBinding.Format += delegate( object bindSender, ConvertEventArgs bindEx )
					{
						if( bindEx.DesiredType == typeof( string ) )
						{
							bindEx.Value = SecondsToString( bindEx.Value.ToString( ) );
						}
					};
					noDataTimeOutMTB.DataBindings.Clear( );
					noDataTimeOutMTB.DataBindings.Add( noDataTimeoutBinding );

					// Same conversion as the timeout above, applied to the second duration row.
					DataView dataViewStopNoDataTimeout = new DataView( _dataSet.Tables[ "PARAMETER" ] )
					{
						RowFilter = "Name = 'DisableNoDataTimeoutNofiticationsTimeoutDuration'"
					};
					Binding stopNoDataTimeoutBinding = new Binding( "Text", dataViewStopNoDataTimeout, "ParamValue", false,
						DataSourceUpdateMode.OnPropertyChanged );
					stopNoDataTimeoutBinding.Parse += delegate( object bindSender, ConvertEventArgs bindEx )
					{
						string newValue = AmendtTextBoxValue( bindEx.Value.ToString( ) );

						if( bindEx.DesiredType == typeof( string ) )
						{
							bindEx.Value = StringToSeconds( newValue );
						}
					};
					stopNoDataTimeoutBinding.Format += delegate( object bindSender, ConvertEventArgs bindEx )
					{
						if( bindEx.DesiredType == typeof( string ) )
						{
							bindEx.Value = SecondsToString( bindEx.Value.ToString( ) );
						}
					};
					stopNoDataTimeoutMTB.DataBindings.Clear( );
					stopNoDataTimeoutMTB.DataBindings.Add( stopNoDataTimeoutBinding );
				}

				if( Log.IsDebugEnabled )
				{
					Log.Debug( "GetWarningConfigurationAsync - OK." );
				}
			}

			// Raised after a success or a cancel.
			OnEndRead( );
		}

		#region Event Handlers

		private void subscriptionsTreeView_BeforeCheck( object sender, TreeViewCancelEventArgs e )
		{
			// Only top-node changes made in code (action Unknown) are blocked. Mouse and keyboard
			// clicks always pass.
			if( e.Node.Parent == null && e.Action == TreeViewAction.Unknown )
			{
				if( !_wantToModifyRootNodeCheckState )
				{
					e.Cancel = true;
				}
			}
		}

		private void subscriptionsTreeView_AfterCheck( object sender, TreeViewEventArgs e )
		{
			// When the user toggles the top node, every child gets the same state. Each child
			// assignment raises AfterCheck with action Unknown, so the child's table update and
			// ValueChanged run, but its parent sync does not.
			if( e.Node.Parent == null ) //root node
			{
				if( e.Action != TreeViewAction.Unknown )
				{
					foreach( TreeNode node in e.Node.Nodes )
					{
						node.Checked = e.Node.Checked;
					}
				}
			}
			else
			{
				// Parent sync runs for user clicks and for checks set during tree building.
				if( e.Action != TreeViewAction.Unknown || ( e.Action == TreeViewAction.Unknown && _treeBuild ) )
				{
					TreeNode parentNode = e.Node.Parent;

					// All children checked makes parentShouldBeChecked true. One unchecked child
					// makes it false.
					bool parentShouldBeChecked = parentNode.Nodes.Cast<TreeNode>( ).Aggregate( true, ( c, siblingNodeOrSelf ) => c &
						siblingNodeOrSelf.Checked );
					// A parent is unchecked only when its Tag is set and non-zero. The zone parent
					// (Tag 0) therefore stays checked while some zones are unchecked, but becomes
					// checked once all of them are.
					if( ( !parentShouldBeChecked && parentNode.Checked && parentNode.Tag != null && ( int )parentNode.Tag != 0 ) ||
						( parentShouldBeChecked && !parentNode.Checked ) )
					{
						_wantToModifyRootNodeCheckState = true;
						parentNode.Checked = parentShouldBeChecked;
					}
					else
					{
						_wantToModifyRootNodeCheckState = false;
					}
				}

				// The subscription tables change only outside tree building. A
				// SUBSCRIBEDWARNINGZONE row marks a zone as unchecked, because the tree builder
				// checks a zone only when it has no row.
				if( !_treeBuild )
				{
					#region "color link"

					if( e.Node.Checked )
					{
						//add new
						if( e.Node.Parent != null && e.Node.Parent.Tag != null && ( int )e.Node.Parent.Tag == 0 )
						{
							if( !e.Node.Parent.Checked )
							{
								Subscribe( e.Node.Parent, false );

								// Checking the parent in code raises AfterCheck for it. That
								// Subscribe call finds the existing row and adds nothing.
								e.Node.Parent.Checked = true;

								foreach( TreeNode zone in e.Node.Parent.Nodes )
								{
									Subscribe( zone, true );
								}
							}

							Unsubscribe( e.Node, true );

							foreach( TreeNode c in e.Node.Nodes.Cast<TreeNode>( ).Where( c => !c.Checked ) )
							{
								Unsubscribe( c, true );
								c.Checked = true;
							}
						}
						else
						{
							Subscribe( e.Node, false );
						}
					}
					else
					{
						//remove
						if( e.Node.Parent != null && e.Node.Parent.Tag != null && ( int )e.Node.Parent.Tag == 0 )
						{
							// A zone is given an unchecked-zone row only while its warning type is
							// subscribed.
							if( e.Node.Parent.Checked )
							{
								Subscribe( e.Node, true );
							}
						}
						else
						{
							// Unchecking the zone parent first unchecks its zones, and each one
							// adds a zone row. Deleting the type's row then cascades to those rows
							// through the relation constraint added in ApplyDataSetRelations.
							if( ( int )e.Node.Tag == 0 )
							{
								foreach( TreeNode c in e.Node.Nodes )
								{
									if( c.Checked )
									{
										c.Checked = false;
									}
								}
							}
							Unsubscribe( e.Node, false );
						}
					}

					#endregion

					OnValueChanged( );
				}
			}
		}

		private void enabledCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			OnValueChanged( );
		}

		private void refreshRateNumericUpDown_ValueChanged( object sender, EventArgs e )
		{
			OnValueChanged( );
		}

		/// <summary>
		/// Index 1 in the Allways combo together with index 0 in the OnNew combo flags OnNew with
		/// an error. Clear removes every error the provider shows.
		/// </summary>
		private void onNewComboBox_SelectionChangeCommitted( object sender, EventArgs e )
		{
			if( allwaysComboBox.SelectedIndex == 1 && onNewComboBox.SelectedIndex == 0 )
			{
				errorProvider1.SetError( onNewComboBox, Properties.Resources.WarningConfigurationNotificationRequired );
			}
			else
			{
				errorProvider1.Clear( );
			}

			UpdateSoundFileSelectionAccessability( );

			OnValueChanged( );
		}

		private void UpdateSoundFileSelectionAccessability()
		{
			// Only OnNew indexes 1 and 3 allow a sound file. For example, index 2 disables both
			// controls even with auto refresh on.
			bool onNewShouldBeEnabled = onNewComboBox.SelectedIndex == 1 || onNewComboBox.SelectedIndex == 3;
			soundFileTextBox.Enabled = autoRefreshCheckBox.Checked && onNewShouldBeEnabled;
			selectSoundFileButton.Enabled = autoRefreshCheckBox.Checked && onNewShouldBeEnabled;
		}

		private void allwaysComboBox_SelectionChangeCommitted( object sender, EventArgs e )
		{
			// Same rule as the OnNew handler, but the focus moves to the combo that must change.
			if( allwaysComboBox.SelectedIndex == 1 && onNewComboBox.SelectedIndex == 0 )
			{
				errorProvider1.SetError( onNewComboBox, Properties.Resources.WarningConfigurationNotificationRequired );
				onNewComboBox.Focus( );
			}
			else
			{
				errorProvider1.Clear( );
			}

			OnValueChanged( );
		}

		private void selectSoundFileButton_Click( object sender, EventArgs e )
		{
			using( OpenFileDialog ofd = new OpenFileDialog( ) )
			{
				ofd.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.MyMusic );
				ofd.Title = Properties.Resources.SelectSoundFile;
				ofd.Filter = Properties.Resources.WavFileFilter;

				// Only a confirmed choice changes the text. The path reaches client settings on
				// SaveChanges.
				if( ofd.ShowDialog( this ) == DialogResult.OK )
				{
					soundFileTextBox.Text = ofd.FileName;
				}
			}
		}

		private void autoRefreshCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			// No ValueChanged here. The numeric box raises it when CheckAutoRefreshEnabled changes
			// the bound value.
			CheckAutoRefreshEnabled( );
		}

		private void soundFileTextBox_TextChanged( object sender, EventArgs e )
		{
			OnValueChanged( );
		}

		private void warningForeColorComboBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			string newColor = warningForeColorComboBox.SelectedItem.ToString( );
			// Only direct children of the top node, which are warning types, take colors. Zone
			// nodes and the top node are ignored.
			if( subscriptionsTreeView.SelectedNode.Parent != null && subscriptionsTreeView.SelectedNode.Parent.Parent == null )
			{
				subscriptionsTreeView.SelectedNode.ForeColor = Color.FromName( newColor );
				// The PARAMETER DefaultView is shared with CreateSubscriptionsTree, which leaves
				// its own filter on it.
				_dataSet.Tables[ "PARAMETER" ].DefaultView.RowFilter = String.Empty;

				DataView view = _dataSet.Tables[ "PARAMETER" ].DefaultView;
				// The ParamValue row is matched through the node's Tag, the WarningTypeId it was
				// created from.
				view.RowFilter = String.Format( CultureInfo.InvariantCulture, "Name='{0}'",
					String.Format( CultureInfo.InvariantCulture, Properties.Resources.WarningType_ForeColor,
					( int )subscriptionsTreeView.SelectedNode.Tag ) );

				if( view.Count > 0 )
				{
					// Only the first matching row is written. With no match, the node color
					// changes but nothing is stored.
					view[ 0 ][ "ParamValue" ] = newColor;
				}

				OnValueChanged( );
			}
		}

		private void warningForeColorComboBox_DrawItem( object sender, DrawItemEventArgs e )
		{
			Graphics g = e.Graphics;
			Rectangle r = e.Bounds;

			// An index of -1, which the edit area can have with nothing selected, draws nothing.
			if( e.Index >= 0 )
			{
				string n = ( ( ComboBox )sender ).Items[ e.Index ].ToString( );
				Font font = e.Font;
				Color c = Color.FromName( n );
				SolidBrush s = new SolidBrush( c );
				g.FillRectangle( Brushes.White, r );
				g.DrawString( n, font, Brushes.Black, r.X, r.Top );
				// The color swatch starts 110 pixels in, after the name text, and is inset 5
				// pixels above and below. For a 20-pixel-high item it is 10 pixels high.
				g.FillRectangle( s, r.X + 110, r.Y + 5, r.Width - 10, r.Height - 10 );

				// The brush is created for each item, so it is disposed here.
				s.Dispose( );
			}
		}

		private void noDataTimoutChbx_CheckedChanged( object sender, EventArgs e )
		{
			CheckBox cbLoadAtStartup = sender as CheckBox;
			// Both duration boxes are editable only while the no-data check box is checked.
			if( cbLoadAtStartup != null && cbLoadAtStartup.Checked )
			{
				noDataTimeOutMTB.Enabled = true;
				stopNoDataTimeoutMTB.Enabled = true;
			}
			else
			{
				noDataTimeOutMTB.Enabled = false;
				stopNoDataTimeoutMTB.Enabled = false;
			}

			OnValueChanged( );
		}

		/// <summary>
		/// Applies the same enable rule when the check box gets a binding context, without raising
		/// ValueChanged.
		/// </summary>
		private void noDataTimoutChbx_BindingContextChanged( object sender, EventArgs e )
		{
			CheckBox cbLoadAtStartup = sender as CheckBox;
			if( cbLoadAtStartup != null && cbLoadAtStartup.Checked )
			{
				noDataTimeOutMTB.Enabled = true;
				stopNoDataTimeoutMTB.Enabled = true;
			}
			else
			{
				noDataTimeOutMTB.Enabled = false;
				stopNoDataTimeoutMTB.Enabled = false;
			}
		}

		private void maskedTextBox_TextChanged( object sender, EventArgs e )
		{
			OnValueChanged( );
		}

		private void maskedTextBox_KeyPress( object sender, KeyPressEventArgs e )
		{
			// Control keys, digits and '.' pass. All other characters are dropped before the mask
			// sees them.
			if( !char.IsControl( e.KeyChar ) && !char.IsDigit( e.KeyChar )
				&& ( e.KeyChar != '.' ) )
			{
				e.Handled = true;
			}
		}
		#endregion

		#region Tree
		private void CreateSubscriptionsTree( )
		{
			// Set first so that AfterCheck skips table updates for the checks set below.
			_treeBuild = true;

			subscriptionsTreeView.BeginUpdate( );

			// The top node comes from the designer resources and survives
			// DestroySubscriptionsTree, so it is reused on each build.
			TreeNode root = subscriptionsTreeView.Nodes[ 0 ];
			// Deprecated warning types get no node.
			foreach( DataRow row in _dataSet.Tables[ "WARNINGTYPE" ].AsEnumerable( ).Where(
				r => Enumerable.Contains( DeprecatedWarningTypes.Types, ( WarningType )r.Field<int>( "WarningTypeId" ) ) ==
							false ) )
			{
				string key = "WarningType_" + row[ "WarningTypeId" ];
				// A localized text keyed by "WarningType_<id>" is preferred. The row's Name is the
				// fallback.
				string itemText = Properties.Resources.ResourceManager.GetString( key );
				if( String.IsNullOrEmpty( itemText ) )
				{
					itemText = row[ "Name" ].ToString( );
				}

				// The Tag holds the WarningTypeId. Subscribe, Unsubscribe and the color handler
				// read the id back from it.
				TreeNode warning = new TreeNode( itemText )
				{
					Name = itemText,
					Tag = ( int )row[ "WarningTypeId" ]
				};

				if( _dataSet.Tables.Contains( "PARAMETER" ) )
				{
					DataView dataView = _dataSet.Tables[ "PARAMETER" ].DefaultView;
					int warningTypeId = ( int )row[ "WarningTypeId" ];
					dataView.RowFilter = String.Format( CultureInfo.InvariantCulture, "Name='WarningType_{0}.ForeColor'",
						warningTypeId );
					// With no stored color, the default color for the type is used and a PARAMETER
					// row is added. A later color pick then has a row to update.
					if( dataView.Count > 0 )
					{
						warning.ForeColor = Color.FromName( dataView[ 0 ][ "ParamValue" ].ToString( ) );
					}
					else
					{
						warning.ForeColor = WarningTypeColor.WarningForeColor( ( WarningType )warningTypeId );

						DataRow dataRow = _dataSet.Tables[ "PARAMETER" ].NewRow( );

						dataRow[ "ClientId" ] = TrackData.ClientId;
						dataRow[ "LoginId" ] = DBNull.Value;
						dataRow[ "Name" ] = String.Format( CultureInfo.InvariantCulture,
							Properties.Resources.WarningType_ForeColor, warningTypeId );
						dataRow[ "Type" ] = "string";
						dataRow[ "Comment" ] = String.Empty;
						dataRow[ "Family" ] = 4;
						dataRow[ "SubFamily" ] = "TAVL.CONFIG.WARNING.FORECOLOR";
						dataRow[ "ParamValue" ] = warning.ForeColor.Name;

						_dataSet.Tables[ "PARAMETER" ].Rows.Add( dataRow );
					}
				}
				// The node is added before Checked is set, so the resulting AfterCheck sees the
				// top node as parent and can sync it.
				root.Nodes.Add( warning );

				string relationFilter = String.Format( CultureInfo.InvariantCulture, "WarningTypeId={0}", row[ "WarningTypeId" ] );
				// The relation's child table is SUBSCRIBEDWARNING. Exactly one row for the type
				// checks the node; zero or two leave it unchecked.
				warning.Checked = _dataSet.Relations[ "WarningType_SubscribedWarning" ].ChildTable.Select( relationFilter ).Length == 1;

				if( ( int )row[ "WarningTypeId" ] == 0 && _dataSet.Tables.Contains( "SUBSCRIBEDWARNINGZONE" ) )
				{
					// Zone names come from a synchronous service call made while the tree is
					// built. No zone nodes are added if that returns no ZONE rows.
					using( DataSet zones = SessionData.Service.GetClientGeofencingZones( TrackData.ClientId ) )
					{
						if( zones != null && ( zones.Tables.Contains( "ZONE" ) && zones.Tables[ "ZONE" ].Rows.Count > 0 ) )
						{
							var subscribedZoneIds = _dataSet.Tables[ "SUBSCRIBEDWARNINGZONE" ].AsEnumerable( ).Select( t => new
							{
								zoneId = t.Field<int>( "ZoneId" )
							} );
							var allZones = zones.Tables[ "ZONE" ].AsEnumerable( ).Select( t => new
							{
								zoneId = t.Field<int>( "ZoneId" ),
								name = t.Field<string>( "Name" )
							} );
							foreach( var z in allZones )
							{
								// A zone is checked only when it has no SUBSCRIBEDWARNINGZONE row
								// and its type is checked. Checked is set before the node joins
								// the tree, so no AfterCheck runs for it.
								TreeNode zone = new TreeNode( z.name )
								{
									Name = z.name,
									Tag = z.zoneId,
									Checked = ( !subscribedZoneIds.Any( o => o.zoneId.Equals( z.zoneId ) ) ) &&
										warning.Checked
								};
								warning.Nodes.Add( zone );
							}
						}
					}
				}
			}

			subscriptionsTreeView.EndUpdate( );
			subscriptionsTreeView.ExpandAll( );
			// Selecting the top node gives the color handler a selection, which that handler
			// ignores.
			subscriptionsTreeView.SelectedNode = root;

			_treeBuild = false;
		}

		private void DestroySubscriptionsTree( )
		{
			TreeNode root = subscriptionsTreeView.Nodes[ 0 ];
			// Only the children are removed, because CreateSubscriptionsTree expects Nodes[0] to
			// exist.
			root.Nodes.Clear( );
		}

		#endregion

		#region Tree events

		private void Subscribe( TreeNode node, bool isZone )
		{
			// The Tag holds a WarningTypeId, or a ZoneId when isZone is true.
			int id = Int32.Parse( node.Tag.ToString( ) );

			string subscribedWarningTable = "SUBSCRIBEDWARNING";
			string columnName = "WarningTypeId";
			if( isZone )
			{
				subscribedWarningTable = "SUBSCRIBEDWARNINGZONE";
				columnName = "ZoneId";
			}
			bool alreadySubscribed = false;
			foreach( DataRow row in _dataSet.Tables[ subscribedWarningTable ].Rows )
			{
				// A deleted row cannot be read, so it is restored to read its id. A match stays
				// restored, which undoes the pending delete. Any other row is deleted again.
				if( row.RowState == DataRowState.Deleted )
				{
					row.RejectChanges( );
					if( ( int )row[ columnName ] == id )
					{
						alreadySubscribed = true;
						break;
					}
					row.Delete( );
				}
				else if( row.RowState == DataRowState.Detached )
				{
					if( ( int )row[ columnName ] == id )
					{
						_dataSet.Tables[ subscribedWarningTable ].Rows.Add( row );
						alreadySubscribed = true;
						break;
					}
				}
				else
				{
					// A current row with the id means there is nothing to add.
					if( ( int )row[ columnName ] == id )
					{
						alreadySubscribed = true;
						break;
					}
				}
			}

			if( !alreadySubscribed )
			{
				if( isZone == false )
				{
					DataRow row = _dataSet.Tables[ subscribedWarningTable ].NewRow( );
					row[ "SubscribedWarning" ] = NextSubscribedWarningId( );
					row[ "WarningTypeId" ] = id;
					row[ "LoginId" ] = SessionData.ClientContext.User.Id;
					_dataSet.Tables[ subscribedWarningTable ].Rows.Add( row );
				}
				else
				{
					// A zone row needs the id of a live subscription to warning type 0. Without
					// one, no row is added.
					var subscribedWarningId = _dataSet.Tables[ "SUBSCRIBEDWARNING" ].AsEnumerable( ).Where(
						t => t.RowState != DataRowState.Deleted && t.Field<int>( "WarningTypeId" ).Equals( 0 ) ).Select( t => new
					{
						id = t.Field<int>( "SubscribedWarning" )
					} ).FirstOrDefault( );
					if( subscribedWarningId != null )
					{
						DataRow row = _dataSet.Tables[ subscribedWarningTable ].NewRow( );
						row[ "SubscribedWarningId" ] = subscribedWarningId.id;
						row[ "ZoneId" ] = id;
						_dataSet.Tables[ subscribedWarningTable ].Rows.Add( row );
					}
				}
			}

		}

		private void Unsubscribe( TreeNode node, bool isZone )
		{
			// Works on the same tables and columns as Subscribe.
			int id = Int32.Parse( node.Tag.ToString( ) );

			string subscribedWarningTable = "SUBSCRIBEDWARNING";
			string columnName = "WarningTypeId";
			if( isZone )
			{
				subscribedWarningTable = "SUBSCRIBEDWARNINGZONE";
				columnName = "ZoneId";
			}
			DataRow found = null;
			foreach( DataRow row in _dataSet.Tables[ subscribedWarningTable ].Rows )
			{
				// A deleted row with the id is restored only long enough to compare, then deleted
				// again, so it stays a pending delete.
				if( row.RowState == DataRowState.Deleted )
				{
					row.RejectChanges( );
					if( ( int )row[ columnName ] == id )
					{
						row.Delete( );
						break;
					}
					row.Delete( );
				}
				else if( ( int )row[ columnName ] == id )
				{
					found = row;
					break;
				}
			}

			if( found != null )
			{
				// Delete marks an Unchanged row for deletion on save, and removes an Added row
				// outright.
				found.Delete( );
			}
		}

		/// <summary>
		/// Returns one more than the highest SubscribedWarning, counting rows awaiting deletion so
		/// their ids are not reused. For example, ids 3 and a deleted 7 give 8, and an empty table
		/// gives 1.
		/// </summary>
		private int NextSubscribedWarningId( )
		{
			int nextId = 0;
			foreach( DataRow row in _dataSet.Tables[ "SUBSCRIBEDWARNING" ].Rows )
			{
				int currentId;
				if( row.RowState != DataRowState.Deleted )
				{
					currentId = ( int )row[ "SubscribedWarning" ];
					if( currentId > nextId )
					{
						nextId = currentId;
					}
				}
				else
				{
					row.RejectChanges( );
					currentId = ( int )row[ "SubscribedWarning" ];
					if( currentId > nextId )
					{
						nextId = currentId;
					}
					row.Delete( );
				}
			}

			return nextId + 1;
		}
		#endregion

		private void SaveChanges( )
		{
			// The trimmed path is assigned to the setting even when no configuration has been
			// read.
			ClientProperties.Default.AlertSoundFile = soundFileTextBox.Text.Trim( );

			if( _dataSet != null )
			{
				// The whole DataSet, with its pending row states, goes to the service in one
				// synchronous call.
				SessionData.Service.UpdateWarningConfiguration( _dataSet );
			}
		}

		private void CheckAutoRefreshEnabled( )
		{
			// The minimum is set before the value. Lowering it to 0 first makes a Value of 0
			// legal, and 0 is the stored code for auto refresh off.
			if( !autoRefreshCheckBox.Checked )
			{
				refreshRateNumericUpDown.Minimum = 0;
				refreshRateNumericUpDown.Value = 0;
			}
			else
			{
				// Turning auto refresh on always resets the rate to 30, whatever rate was stored
				// before. The bound column is updated at once.
				refreshRateNumericUpDown.Minimum = 30;
				refreshRateNumericUpDown.Value = 30;
			}
			refreshRateNumericUpDown.Enabled = autoRefreshCheckBox.Checked;
			onNewComboBox.Enabled = autoRefreshCheckBox.Checked;

			UpdateSoundFileSelectionAccessability( );

			allwaysComboBox.Enabled = autoRefreshCheckBox.Checked;
		}

		private void ReadConfigurationAsync( )
		{
			// Listeners are told first, then the tree is emptied, so no stale nodes remain while
			// the request runs.
			OnBeginRead( );

			DestroySubscriptionsTree( );

			UserState token = new UserState( );
			SessionData.Service.GetWarningConfigurationAsync( TrackData.ClientId, token );
			// The token is registered after the call starts. The completion handler removes it
			// with e.UserState.
			MainForm.Instance.AddAsyncOperation( token );

			if( Log.IsDebugEnabled )
			{
				Log.Debug( "GetWarningConfigurationAsync()" );
			}
		}

		#region DataSet

		private void ApplyDataSetRelations( )
		{
			// A PrimaryKey throws if the received rows hold duplicate values in the key columns.
			// The zone key pairs ZoneId with SubscribedWarningId.
			_dataSet.Tables[ "WARNINGCONFIGURATION" ].PrimaryKey =
				new[] { _dataSet.Tables[ "WARNINGCONFIGURATION" ].Columns[ "LoginId" ] };

			_dataSet.Tables[ "SUBSCRIBEDWARNING" ].PrimaryKey =
				new[] { _dataSet.Tables[ "SUBSCRIBEDWARNING" ].Columns[ "SubscribedWarning" ] };

			_dataSet.Tables[ "WARNINGTYPE" ].PrimaryKey =
				new[] { _dataSet.Tables[ "WARNINGTYPE" ].Columns[ "WarningTypeId" ] };

			if( _dataSet.Tables.Contains( "SUBSCRIBEDWARNINGZONE" ) )
			{
				_dataSet.Tables[ "SUBSCRIBEDWARNINGZONE" ].PrimaryKey =
				new[]
				{
					_dataSet.Tables[ "SUBSCRIBEDWARNINGZONE" ].Columns[ "ZoneId" ],
					_dataSet.Tables[ "SUBSCRIBEDWARNINGZONE" ].Columns[ "SubscribedWarningId" ]
				};
			}

			// Each relation adds constraints by default. A child row whose key has no parent row
			// therefore makes adding the relations throw. Deleting a parent row cascades to its
			// child rows.
			DataRelation loginid_Subscribedwarning = new DataRelation( "WarningConfiguration_SubscribedWarning",
				_dataSet.Tables[ "WARNINGCONFIGURATION" ].Columns[ "LoginId" ],
				_dataSet.Tables[ "SUBSCRIBEDWARNING" ].Columns[ "LoginId" ] );

			DataRelation warningtypeId_Subscribedwarning = new DataRelation( "WarningType_SubscribedWarning",
				_dataSet.Tables[ "WARNINGTYPE" ].Columns[ "WarningTypeid" ],
				_dataSet.Tables[ "SUBSCRIBEDWARNING" ].Columns[ "WarningTypeId" ] );

			// Relations that come with the received DataSet are dropped so the named ones below
			// can be added. The tree reads "WarningType_SubscribedWarning" by name.
			_dataSet.Relations.Clear( );
			_dataSet.Relations.AddRange( new[] { loginid_Subscribedwarning, warningtypeId_Subscribedwarning } );

			if( _dataSet.Tables.Contains( "SUBSCRIBEDWARNINGZONE" ) )
			{
				DataRelation SubscribedWarningId_SubscribedWarning = new DataRelation(
					"SubscribedWarningZone_SubscribedWarningId",
					_dataSet.Tables[ "SUBSCRIBEDWARNING" ].Columns[ "SubscribedWarning" ],
					_dataSet.Tables[ "SUBSCRIBEDWARNINGZONE" ].Columns[ "SubscribedWarningId" ] );
				_dataSet.Relations.Add( SubscribedWarningId_SubscribedWarning );
			}
		}

		#endregion

		private void CheckForExtraFeatures( )
		{
			UserRights userRights = UserRights.GetInstance( );

			if( userRights.CanUseNoDataTimeout( ) )
			{
				// With the right, the group is shown. Without it, the group keeps its resource
				// visibility and the warning types group grows into its space.
				groupControlNoDataTimeout.Visible = true;
			}
			else
			{
				// The offset is the group's height plus its top and bottom margins. For example, a
				// 120-pixel group with 3-pixel margins moves the types group up 126 pixels and
				// makes it 126 pixels taller.
				int offset = groupControlNoDataTimeout.Height + groupControlNoDataTimeout.Margin.Vertical;

				groupControlWarningTypes.SetBounds( groupControlWarningTypes.Location.X, groupControlWarningTypes.Location.Y -
					offset, groupControlWarningTypes.Width, groupControlWarningTypes.Height + offset );
			}
		}

		#region NoData

		// number will be padded with zero to match 'nn' multiple
		private static string AmendtTextBoxValue( string value )
		{
			// Spaces become zeros, then the text is split on ':', so at least four fields are
			// needed or indexing throws.
			string tempValue = value.Replace( ' ', '0' );
			string[] split = tempValue.Split( ':' );

			int hourNumInt, minNumInt, secNumInt, milisecNumInt;
			string hourNumString = split[ 0 ];
			string minNumString = split[ 1 ];
			string secNumString = split[ 2 ];
			string milisecNumString = split[ 3 ];
			// A one-character fourth field is padded on the right, so "5" becomes "50".
			if( milisecNumString.Length == 0 )
			{
				milisecNumString = "00";
			}
			else if( milisecNumString.Length == 1 )
			{
				milisecNumString = milisecNumString + '0';
			}

			Int32.TryParse( hourNumString, out hourNumInt );
			Int32.TryParse( minNumString, out minNumInt );
			Int32.TryParse( secNumString, out secNumInt );
			Int32.TryParse( milisecNumString, out milisecNumInt );

			// Fields are capped at 30, 23, 59 and 59. For example, "45:25:70:5" becomes "30",
			// "23", "59" and "50". Text that fails to parse counts as 0 and is kept as typed.
			if( hourNumInt > 30 )
			{
				hourNumString = "30";
			}
			else if( hourNumInt < 10 )
			{
				hourNumString.Replace( ' ', '0' );
			}

			if( minNumInt > 23 )
			{
				minNumString = "23";
			}
			else if( minNumInt < 10 )
			{
				minNumString.Replace( ' ', '0' );
			}

			if( secNumInt > 59 )
			{
				secNumString = "59";
			}
			else if( secNumInt < 10 )
			{
				secNumString.Replace( ' ', '0' );
			}

			if( milisecNumInt > 59 )
			{
				milisecNumString = "59";
			}
			else if( milisecNumInt < 10 )
			{
				milisecNumString.Replace( ' ', '0' );
			}

			// The fields are joined without separators. The example gives "30235950", which
			// StringToSeconds reads as days, hours, minutes and seconds.
			return hourNumString + minNumString + secNumString + milisecNumString;
		}

		private static string SecondsToString( string seconds )
		{
			// Int32.Parse throws on text that is not a whole number. For example, 90061 seconds is
			// 1 day, 1 hour, 1 minute and 1 second.
			TimeSpan timeSpan = new TimeSpan( 0, 0, Int32.Parse( seconds ) );
			int seconds1 = timeSpan.Seconds;
			int minutes = timeSpan.Minutes;
			int hours = timeSpan.Hours;
			int days = timeSpan.Days;

			string secondsString;
			if( seconds1 < 10 )
			{
				secondsString = "0" + seconds1;
			}
			else
			{
				secondsString = seconds1.ToString( CultureInfo.InvariantCulture );
			}
			string minutesString;
			if( minutes < 10 )
			{
				minutesString = "0" + minutes;
			}
			else
			{
				minutesString = minutes.ToString( CultureInfo.InvariantCulture );
			}
			string hoursString;
			if( hours < 10 )
			{
				hoursString = "0" + hours;
			}
			else
			{
				hoursString = hours.ToString( CultureInfo.InvariantCulture );
			}
			string daysString;
			if( days < 10 )
			{
				daysString = "0" + days;
			}
			else
			{
				daysString = days.ToString( CultureInfo.InvariantCulture );
			}

			// Each part is padded to two digits, so 90061 gives "01010101". More than 99 days
			// gives a three-digit day part.
			return daysString + hoursString + minutesString + secondsString;
		}

		// count seconds
		private static int StringToSeconds( string stringValue )
		{
			// Reads four two-digit fields from positions 0, 2, 4 and 6, so the text must be at
			// least eight characters. For example, "00010205" is 1 hour, 2 minutes and 5 seconds,
			// which returns 3725.
			stringValue = stringValue.Replace( ' ', '0' );

			int days, hours, minutes, seconds;
			string daysString = stringValue.Substring( 0, 2 );
			string hoursString = stringValue.Substring( 2, 2 );
			string minutesString = stringValue.Substring( 4, 2 );
			string secondsString = stringValue.Substring( 6, 2 );
			if( secondsString.Length == 0 )
			{
				secondsString = "00";
			}
			else if( secondsString.Length == 1 )
			{
				secondsString = secondsString + '0';
			}

			Int32.TryParse( daysString, out days );
			Int32.TryParse( hoursString, out hours );
			Int32.TryParse( minutesString, out minutes );
			Int32.TryParse( secondsString, out seconds );

			TimeSpan timeSpan = new TimeSpan( days, hours, minutes, seconds );

			return ( int )timeSpan.TotalSeconds;
		}
		#endregion
	}
}
