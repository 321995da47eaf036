/*
 * View model behind the track-coloring legend. It loads the groups from TrackColoringSources into
 * a list, tracks the selected group, and writes a new selection to
 * AppConfig.Default.TrackColoringType. It also listens for AppConfig changes and rebuilds the
 * groups whenever one of the listed line colors changes, so the swatches follow the settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using tavl.Properties;
using tavl.Routing;
using Jalterex.Logging;
using JetBrains.Annotations;

namespace tavl.UserControls.Track
{
    public class TrackColoringViewModel : INotifyPropertyChanged
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof (TrackColoringViewModel));
        private readonly DelegateCommand<TrackColoringGroup> _selectGroup;
        /// <summary>
        /// These are the AppConfig property names that feed entry colors in TrackColoringSources.
        /// Changes to any other property, including TrackColoringType itself, do not rebuild the
        /// groups.
        /// </summary>
        private static readonly string[] AffectingEvents = new[] { "MapLineColor", 
                                                                   "GraphHighlightColor", 
                                                                   "RewindLineColor", 
                                                                   "SpreadingLineColor", 
                                                                   "ShovelingLineColor", 
                                                                   "CheckingLineColor",
                                                                   "SpreadingAndShovelingLineColor" };

        public TrackColoringViewModel()
        {
            Log.Debug("Starting TrackColoringViewModel");

            _selectGroup = new DelegateCommand<TrackColoringGroup>(OnSelectGroup);

            RefreshSources();

            AppConfig.Default.PropertyChanged += AppConfigPropertyChanged;
        }

        /// <summary>
        /// Reassigned by RefreshSources, which notifies bindings of the new list.
        /// </summary>
        private IList<TrackColoringGroup> _groups;
        public IList<TrackColoringGroup> Groups
        {
            get { return _groups; }
            set
            {
                _groups = value;
                OnPropertyChanged();
            }
        }

        private TrackColoringGroup _coloringGroup;
        public TrackColoringGroup SelectedGroup
        {
            get { return _coloringGroup; }
            set
            {
                _coloringGroup = value;
                OnPropertyChanged();
            }
        }

        public string TrackColoringTitle
        {
            get { return Resources.TrackColoringTitle; }
        }

        public string CloseButtonToolTip
        {
            get { return Resources.Close; }
        }

        public string LegendTitle
        {
            get { return Resources.Legend; }
        }

        public DelegateCommand<TrackColoringGroup> SelectGroup
        {
            get { return _selectGroup; }
        }

        /// <summary>
        /// Sets the selection and stores its type in AppConfig. A null group throws
        /// NullReferenceException on group.Type after SelectedGroup has already been set.
        /// </summary>
        private void OnSelectGroup(TrackColoringGroup group)
        {
            SelectedGroup = group;
            AppConfig.Default.TrackColoringType = group.Type;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        private void AppConfigPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Contains is an exact, case-sensitive match of the changed property name against
            // AffectingEvents.
            if (AffectingEvents.Contains(e.PropertyName))
                RefreshSources();
        }

        private void RefreshSources()
        {
            Log.Debug("RefreshSources()");
            // ToList fixes the deferred query result, so every binding read sees the same group
            // objects until the next refresh.
            Groups = TrackColoringSources.Get().ToList();
            // Reselects the group whose type matches the stored TrackColoringType, since the
            // rebuilt groups are new objects. When that type was filtered out by user rights, it
            // falls back to the first group. SelectedGroup ends up null only when no group is
            // allowed.
            SelectedGroup = Groups.FirstOrDefault(g => g.Type == AppConfig.Default.TrackColoringType) ?? Groups.FirstOrDefault();
            Log.DebugFormat("RefreshSources() finished");
        }
    }
}
