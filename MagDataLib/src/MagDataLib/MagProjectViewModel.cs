/*
 * Holds the settings of one magnetometer survey project and links them to a GeoSurveyStorage
 * database. OpenDatabase or CreateDatabase creates the storage, records the database path and sets
 * ProjectRowId to 1. DatabaseName and Refresh need one of those calls first. The Is... flags and
 * DisplayMagType all read the single MagType code string. The survey view model is built lazily
 * from this object and dropped whenever a database is opened, and static helpers convert the four
 * sensor offsets to and from Geometry4Points.
 */
using System;
using System.Globalization;

namespace MagDataLib
{
    public class MagProjectViewModel : SmProjectViewModel
    {

        private string _magType = "";
        private string _magPrettyType = "";
        private int _countMagnetometers = 1;
        private string _gpsType = "";
        private int _sampleRate = 10;
        private double _swathRadius = 0.0;
        private double _lineSpacing = 0.0;
        private double _offTrackWarning = 0.0;

        private MagSensorGeometry[] _geometries;

        /// <summary>
        /// Stays -1 until a database is opened or created, which sets it to 1; SaveNewProject then
        /// replaces it with the row id of the inserted project.
        /// </summary>
        private long _projectRowId = -1;

        internal MagSurveyViewModel _surveyViewModel;

        private GeoSurveyStorage mSurveyStorage;
        private string mDatabaseName;

        public MagProjectViewModel()
        {
            // Fills all four slots, so Geometries holds no nulls unless a caller replaces the
            // array.
            _geometries = new MagSensorGeometry[4];
            for (var i = 0; i < 4; i++) _geometries[i] = new MagSensorGeometry();
        }

        public int CountMagnetometers
        {
            get => _countMagnetometers;
            set => _countMagnetometers = value;
        }

        public string GpsType
        {
            get => _gpsType;
            set => _gpsType = value;
        }

        public int SampleRate
        {
            get => _sampleRate;
            set => _sampleRate = value;
        }

        public double SwathRadius
        {
            get => _swathRadius;
            set => _swathRadius = value;
        }

        public double LineSpacing
        {
            get => _lineSpacing;
            set => _lineSpacing = value;
        }

        public double OffTrackWarning
        {
            get => _offTrackWarning;
            set => _offTrackWarning = value;
        }

        public string MagType
        {
            get => _magType;
            set => _magType = value;
        }

        public string MagPrettyType => GeoSurveyStorage.GetPrettyMagName(MagType);

        public long ProjectRowId
        {
            get => _projectRowId;
            set => _projectRowId = value;
        }

        public bool IsSuperMag
        {
            get => MagType == @"MFAMS";
            // These setters act only on true: assigning false leaves MagType unchanged and does
            // not select another type.
            set { if (value) MagType = @"MFAMS"; }
        }

        public bool IsG864
        {
            // Accepts either "862" or "G864", but the setter writes only "G864".
            get => MagType == @"862" || MagType == @"G864";
            set { if (value) MagType = @"G864"; }
        }

        public bool IsDualMag
        {
            get => MagType == @"MFAM";
            set { if (value) MagType = @"MFAM"; }
        }

        public bool IsLokiSuperMag
        {
            // Accepts either "MagEx" or "LOKI", but the setter writes only "MagEx".
            get => MagType == @"MagEx" || MagType == @"LOKI";
            set { if (value) MagType = @"MagEx"; }
        }

        public string DisplayMagType
        {
            get
            {
                // Codes not listed, including the initial empty MagType, show as unknown.
                switch (MagType)
                {
                    case @"MFAMS":
                        return "MagArrow SuperMag";
                    case @"MFAM":
                        return "MagArrow Dual Sensors";
                    case @"862":
                    case @"G864":
                        return "G864";
                    case @"MagEx":
                    case @"LOKI":
                        return "MagEx Data";
                    default:
                        return "Unknown magnetometer type";
                }
            }
        }

        public MagSensorGeometry[] Geometries
        {
            get => _geometries;
            set => _geometries = value;
        }

        public MagSurveyViewModel SurveyViewModel
        {
            get
            {
                // Created on first read and bound to this project. OpenDatabase sets it back to
                // null, so the next read builds a fresh one.
                if (_surveyViewModel == null)
                {
                    _surveyViewModel = new MagSurveyViewModel(this);
                }
                return _surveyViewModel;
            }
            set => _surveyViewModel = value;
        }

        public GeoSurveyStorage MSurveyStorage
        {
            get => mSurveyStorage;
            set => mSurveyStorage = value;
        }

        /// <summary>
        /// Both outcomes set ProjectRowId to 1 and discard the survey view model. On failure the
        /// storage and the stored name are also cleared, so DatabaseName and Refresh need a later
        /// successful open or create.
        /// </summary>
        public bool OpenDatabase(string databaseName, string magType, Func<string, string, bool> typeErrorReporter, Func<int, int, int> versionErrorHandler)
        {
            mSurveyStorage = new GeoSurveyStorage();
            if (!mSurveyStorage.OpenDatabase(databaseName, magType, true, SettingsAndConfig.currentSchemaVersion, typeErrorReporter, versionErrorHandler))
            {
                mDatabaseName = null;
                ProjectRowId = 1;

                _surveyViewModel = null;
                mSurveyStorage = null;
                return false;
            }

            mDatabaseName = databaseName;
            _surveyViewModel = null;
            ProjectRowId = 1;

            return true;
        }

        public string DatabaseName
        {
            get
            {
                // Returns the text after the last backslash, e.g. C:\surveys\lake.db gives
                // lake.db, and a name with no backslash comes back whole. mDatabaseName is null
                // before an open or create succeeds.
                var elements = mDatabaseName.Split('\\');
                return elements[elements.Length - 1];
            }
        }

        /// <summary>
        /// Writes sensor i into row i, with left, forward and below in columns 0, 1 and 2; the
        /// array needs at least four entries.
        /// </summary>
        public static Geometry4Points ToGeometry4Points(MagSensorGeometry[] geometries)
        {
            var geo = new Geometry4Points();

            for (var i = 0; i < 4; i++)
            {
                geo[i, 0] = geometries[i].OffsetLeft;
                geo[i, 1] = geometries[i].OffsetForward;
                geo[i, 2] = geometries[i].OffsetBelow;
            }
            return geo;
        }

        /// <summary>
        /// Reverses ToGeometry4Points, creating four new MagSensorGeometry objects rather than
        /// filling existing ones.
        /// </summary>
        public static MagSensorGeometry[] FromGeometry4Points(Geometry4Points geometry4Points)
        {
            var geometries = new MagSensorGeometry[4];
            for (var i = 0; i < 4; i++)
            {
                geometries[i] = new MagSensorGeometry();
                geometries[i].OffsetLeft = geometry4Points[i, 0];
                geometries[i].OffsetForward = geometry4Points[i, 1];
                geometries[i].OffsetBelow = geometry4Points[i, 2];
            }

            return geometries;
        }

        public bool SaveNewProject(string newName)
        {
            // CreateDatabase always returns true, so the project insert always runs.
            if (CreateDatabase(newName))
            {
                // Format "N" gives 32 hex digits with no hyphens; Substring(24, 8) keeps the last
                // 8 as the project's short id.
                var guid = Guid.NewGuid().ToString("N", CultureInfo.InvariantCulture);
                guid = guid.Substring(24, 8);
                ProjectRowId = mSurveyStorage.MProjectStorage.InsertProject(guid, ProjectName, MagType);
                return true;
            }

            return false;
        }

        public bool CreateDatabase(string newName)
        {
            mSurveyStorage = new GeoSurveyStorage();
            mSurveyStorage.CreateDatabase(newName);
            ProjectRowId = 1;
            mDatabaseName = newName;
            return true;
        }

        public void Refresh()
        {
            // In our case, since project view model is the main underlying survey rep, we need to make sure
            // it refreshes, to reflect changes in the view that need to be persisted
            // in the underlying representation.
            var cursor = mSurveyStorage.MakeProjectCursor();
            cursor.QueryAll();

            // Reads only the first project row; with no rows, ProjectName and MagType keep their
            // values.
            if (cursor.MoveToNext())
            {
                ProjectName = cursor.Name;
                MagType = cursor.MagType;
            }
            cursor.Close();
        }
    }
}
