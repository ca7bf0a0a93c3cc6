using System;
using System.Data.SQLite;
using static MagDataLib.MagDataTypes;
using static MagDataLib.MagAlgorithms;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using Antlr4.Runtime;
using System.Data.Common;
using System.IO;
using Antlr4.Runtime.Misc;

namespace MagDataLib;

public partial class GeoSurveyStorage
{
	/// <summary>
	/// Copies one file's sensor packets into the shared block buffer and stores each block once it
	/// is full. Returns -1 if the packet count does not fit the buffer or a layout mismatch is
	/// rejected, otherwise 0.
	/// </summary>
	public int ImportMagArrayDataCompressed(
		int iSurveyId, long datasetRowId, int projectId, byte[] fileBuffer, byte[] magDataArray, string sourceType, MfamInfo mfamInfo, Func<AppImportException, bool> errorHandler, ref int magArrayCursor, ref bool presumedCombined, ref string sourceString, ref ulong firstMagRecordInDatabaseBlob, ref int magRecordsImported) {

		BinaryReader myMemoryReader = new(new MemoryStream(fileBuffer));

		_ = myMemoryReader.ReadBytes(8);
		ulong firstRecordExpected = myMemoryReader.ReadUInt64();

		int numberOfSensors = myMemoryReader.ReadInt32();
		myMemoryReader.Close();
		myMemoryReader = null;

		// The header is 20 bytes: 8 skipped, 8 for the first record number and 4 for the count.
		// Each packet is 24 bytes. For a 500-byte buffer, (500 - 20) / 24 = 20, so any count above
		// 20 is rejected before anything is copied.
		if (numberOfSensors > (fileBuffer.Length - SIZEOF_MFAM_ARRAY_HEADER) / GM_SIZEOF_MFAM_SPI_PACKET) {
			return -1;
		}

		int packetIndex = 0;
		// Detection runs only while the layout or the rate is still unknown. Once mfamInfo holds
		// both, later calls with the same mfamInfo skip straight to copying.
		if (mfamInfo.mSeparateOrCombinedSensors == SeparateOrCombinedSensors.IS_UNKNOWN || mfamInfo.mSensorHz == SensorHz.IS_UNKNOWN) {

			myMemoryReader = new BinaryReader(new MemoryStream(fileBuffer));
			_ = myMemoryReader.ReadBytes(SIZEOF_MFAM_ARRAY_HEADER);

			// Scanning stops as soon as both values are learned, so usually only the first few
			// packet headers are read.
			while ((mfamInfo.mSeparateOrCombinedSensors == SeparateOrCombinedSensors.IS_UNKNOWN || mfamInfo.mSensorHz == SensorHz.IS_UNKNOWN) && packetIndex < numberOfSensors)
			{
				byte[] packetHeaderBuffer = myMemoryReader.ReadBytes(GM_SIZEOF_MFAM_SPI_PACKET);
				_ = GetMfamPacketInfo(packetHeaderBuffer, false, mfamInfo);
				packetIndex++;
			}
			myMemoryReader.Close();
			myMemoryReader = null;

			// handle the case that there were no M0 or M1 mfam packets in the file, only speed and time, so we can't learn our source
			if (!mfamInfo.IsComplete()) {
				// These fallbacks apply only to values still unset. Anything learned from the
				// packets is kept, and the chosen sourceType just fills the gaps.
				switch (mfamInfo.mSensorHz) {
				case SensorHz.IS_UNKNOWN:
					switch (sourceType) {
					case MAGARROWII_2KHZ_DATA_SOURCE:
						mfamInfo.mSensorHz = SensorHz.TWO_KHZ;
						break;

					case MAGARROW_DUAL_1KHZ_SOURCE:
						goto case MAGARROW_COMBINED_1KHZ_SOURCE;
					case MAGARROW_COMBINED_1KHZ_SOURCE:
						mfamInfo.mSensorHz = SensorHz.ONE_KHZ;
						break;
					}
					break;
				}
				switch (mfamInfo.mSeparateOrCombinedSensors) {
				case SeparateOrCombinedSensors.IS_UNKNOWN:
					switch (sourceType) {
					case MAGARROWII_2KHZ_DATA_SOURCE:
						mfamInfo.mSeparateOrCombinedSensors = SeparateOrCombinedSensors.COMBINED_SENSORS;
						break;

					case MAGARROW_DUAL_1KHZ_SOURCE:
						mfamInfo.mSeparateOrCombinedSensors = SeparateOrCombinedSensors.SEPARATE_SENSORS;
						break;

					case MAGARROW_COMBINED_1KHZ_SOURCE:
						mfamInfo.mSeparateOrCombinedSensors = SeparateOrCombinedSensors.COMBINED_SENSORS;
						break;
					}
					break;
				}
			}

			// ok, now validate the type of file against the data in the file.  
			switch (mfamInfo.mSeparateOrCombinedSensors)
			{
			// On a mismatch the error handler decides: false aborts the import, true continues
			// with the data as found.
			case SeparateOrCombinedSensors.SEPARATE_SENSORS:
				switch (sourceType) {
				case MAGARROWII_2KHZ_DATA_SOURCE:
				case MAGARROW_COMBINED_1KHZ_SOURCE:
					if (!errorHandler(new AppImportException(MagAppException.IMPORT_EXCEPTION_DATA_IS_DUAL_NOT_COMBINED, "The import expects combined, single-sensor data, but the data found is dual-sensor data.This file cannot be imported."))) {
						return -1;
					}
					break;

				case MAGARROW_DUAL_1KHZ_SOURCE:
					sourceString = MAGARROW_DUAL_1KHZ_SOURCE;
					// The project's mag type is rewritten at most once. Clearing presumedCombined
					// through the ref keeps later files from repeating the update.
					if (presumedCombined) {
						mProjectStorage.UpdateProjectMagType(projectId, MAGARROW_DUAL_1KHZ_SOURCE);
					}
					presumedCombined = false;
					break;

				default:
					break;
				}
				break;

			case SeparateOrCombinedSensors.COMBINED_SENSORS:
				switch (sourceType) {
				case MAGARROWII_2KHZ_DATA_SOURCE:
					sourceString = MAGARROWII_2KHZ_DATA_SOURCE;
					presumedCombined = false;
					break;

				case MAGARROW_COMBINED_1KHZ_SOURCE:
					sourceString = MAGARROW_COMBINED_1KHZ_SOURCE;
					presumedCombined = false;
					break;

				case MAGARROW_DUAL_1KHZ_SOURCE:
					if (!errorHandler(new AppImportException(MagAppException.IMPORT_EXCEPTION_DATA_IS_COMBINED_NOT_DUAL, "The import expects dual-sensor data, but the data is combined, single-sensor data.This file cannot be imported."))) {
						return -1;
					}
					break;

				default:
					break;
				}

				break;
			}

			// From here on, stored blocks are tagged with the source string matched above rather
			// than the one passed in.
			if (sourceString != sourceType) {
				sourceType = sourceString;
			}
		}

		int packetsLeft = numberOfSensors;
		int start = 0;
		while (packetsLeft > 0)
		{
			// This copies only as many packets as fit in the current block. If the block is 3
			// slots short of full and 10 packets remain, 3 are copied, the block is stored, and
			// the other 7 start a new block.
			int numberToCopy = Math.Min(MAG_ARRAY_COUNT - magArrayCursor, packetsLeft);
			// The source offset skips the 20-byte header. Both sides use 24-byte records, so
			// packets land unchanged.
			Buffer.BlockCopy(fileBuffer, (start * GM_SIZEOF_MFAM_SPI_PACKET) + SIZEOF_MFAM_ARRAY_HEADER, magDataArray, magArrayCursor * GM_SIZEOF_MFAM_SPI_PACKET, GM_SIZEOF_MFAM_SPI_PACKET * numberToCopy);
			buffersAdded++;

			// A block's first record number is taken only when the block starts empty. A block
			// that spans two calls keeps the number from the call that opened it.
			if (magArrayCursor == 0) {
				firstMagRecordInDatabaseBlob = firstRecordExpected;
			}

			// Record numbers advance by one per packet, so the next block starts where this one
			// stopped.
			firstRecordExpected += (ulong)numberToCopy;
			magArrayCursor += numberToCopy;
			start += numberToCopy;
			magRecordsImported += numberToCopy;

			// mag data arrays are now full
			if (magArrayCursor == MAG_ARRAY_COUNT)
			{
				// magArrayStorage automatically compresses the blob
				mMagArrayStorage.InsertMagArrayRecord(magDataArray, iSurveyId, datasetRowId, 0, GM_SIZEOF_MFAM_SPI_PACKET, 1, magArrayCursor, sourceType, firstMagRecordInDatabaseBlob);
				// The same array is reused after storing. Because magArrayCursor is passed by ref,
				// a partly filled block stays in magDataArray for the next call.
				magArrayCursor = 0;
				buffersAdded = 0;
			}

			packetsLeft -= numberToCopy;
		}

		return 0;
	}

	public int ImportDevKitBinaryData(string[] pathNames, string sourceType, int iSurveyId, int progressStartPercent, int progressEndPercent, out int recordsImported) {

		recordsImported = 0;
		string projectCode = "devkit";
		int gpsGroupId = 1;
		string gpsGroupName = "n/a";
		string gpsGroupDescription = "n/a";
		string surveyLocation = "devkit";
		int elevationAndEllipsoidHeightRef = 9;

		ProjectStorage.Cursor projectCursor = MakeProjectCursor();

		if (projectCursor == null) {
			return -1;
		}

		if (!projectCursor.QueryId(projectCode)) {
			return -1;
		}

		int projectId = -1;

		if (projectCursor.MoveToNext())
		{
			projectId = (int)projectCursor.RowId;
		}

		if (projectId == -1) {
			projectId = AddProject(projectCode, projectCode, sourceType);
		}
		projectId = 1; // temporary for testing
		projectCursor.Close();
		projectCursor = null;

		// now get the survey
		SurveyStorage.Cursor surveyCursor = MakeSurveyCursor();

		if (surveyCursor == null) {
			return -1;
		}

		string sidString = "devkit";

		if (!surveyCursor.QueryId(iSurveyId)) {
			return -1;
		}

		if (surveyCursor.MoveToNext())
		{
			sidString = surveyCursor.Sid;
		}
		surveyCursor.Close();
		surveyCursor = null;

		if (sidString == "")
		{
			mSurveyStorage.UpdateSurveyStringId(iSurveyId, sidString);
		}

		// now get the dataset row id, creating it if not there
		long datasetRowId = -1;

		DatasetStorage.Cursor datasetCursor = MakeDatasetCursor();

		if (datasetCursor == null) {
			return -1;
		}

		if (datasetCursor.QueryForExport(iSurveyId, gpsGroupId) && datasetCursor.MoveToNext()) {
			datasetRowId = datasetCursor.RowId;
		}
		datasetCursor.Close();
		datasetCursor = null;

		if (datasetRowId == -1) {
			int returnedRowId = mDatasetStorage.InsertDataset(iSurveyId, gpsGroupId, gpsGroupName, gpsGroupDescription, surveyLocation, elevationAndEllipsoidHeightRef);

			if (returnedRowId >= 0) {
				datasetRowId = returnedRowId;
			}
		}

		// The blob holds 40 records of 24 bytes, which is 960 bytes.
		byte[] magDataArray = new byte[960]; 
		int batchImportedSensors = 0;
		// All files share one transaction, and Commit is reached only after every file has been
		// read.
		using DbTransaction transaction = mDbConnection.BeginTransaction();

		// all the files
		for (int fileIndex = 0; fileIndex < pathNames.Length; fileIndex++) {
			string pathName = pathNames[fileIndex];
			FileInfo fileInfo = new(pathName);
			long longLength = fileInfo.Length;
			// Progress is reported about every 1/50 of the file. A file shorter than 50 bytes
			// gives a period of 0, so every pass can notify.
			long notificationPeriod = longLength / 50L;
			long nextNotification = notificationPeriod;

			using BinaryReader binaryFileReader = new(File.OpenRead(pathName));
			long binaryFileBytesRead = 0;
			byte[] readBuffer = new byte[20000];
			long numberBytesRead = 0;
			ulong firstRecordinDatabaseBlob = 0;
			bool fileDone = false;

			do
			{
				//if we are importing a file that is really big, we update progress
				if (binaryFileBytesRead > nextNotification)
				{
					// This scales the reached position into the caller's range. With a start of
					// 10, an end of 60 and half the file read, the result is 25 + 10 = 35.
					NotifyMeasurementsImported((int)(((nextNotification * (progressEndPercent - progressStartPercent)) / longLength) + progressStartPercent));
					nextNotification += notificationPeriod;
				}

				// Each file record is 32 bytes, and only its first 24 are kept. A short read marks
				// the end of the file and drops the partial block.
				for (int i = 0; i < SIZEOF_INDEXED_MFAM_SPI_PACKET_WITH_HEADER; i++) {
					numberBytesRead = binaryFileReader.Read(readBuffer, 0, GM_SIZEOF_MFAM_SPI_PACKET_PLUS_DEVKIT_ANALOGS);
					if (numberBytesRead != GM_SIZEOF_MFAM_SPI_PACKET_PLUS_DEVKIT_ANALOGS) {
						fileDone = true;
						break;
					}
					binaryFileBytesRead += numberBytesRead;
					Buffer.BlockCopy(readBuffer, 0, magDataArray, i * GM_SIZEOF_MFAM_SPI_PACKET, GM_SIZEOF_MFAM_SPI_PACKET); // remove the time stamp bytes before saving to blob
				}
				if (fileDone) {
					break;
				}
				// now add 960 byte blob with magRecordsInDatabaseBlob mag sensors to the array in the database
				mMagArrayStorage.InsertMagArrayRecord(magDataArray, iSurveyId, datasetRowId, 0, GM_SIZEOF_MFAM_SPI_PACKET, 1, 40, sourceType, firstRecordinDatabaseBlob);
				firstRecordinDatabaseBlob += 40;
				batchImportedSensors += 40;
				numberBytesRead = binaryFileReader.Read(readBuffer, 0, 84);
			} while (true);
		}

		recordsImported = batchImportedSensors;
		transaction.Commit();
		return 0;
	}

	/// <summary>
	/// This maps a firmware name to the import types it may feed. Any name not listed is treated as
	/// incompatible.
	/// </summary>
	private bool IsCompatibleData(string firmwareNameString, string sourceType) {
		switch (firmwareNameString)
		{
		case "Pritarix MagArrowII-2KHz":
			if (sourceType == MAGARROWII_2KHZ_DATA_SOURCE) {
				return true;
			}
			break;

		case "Pritarix MagArrow":
			if (sourceType == MAGARROW_COMBINED_1KHZ_SOURCE || sourceType == MAGARROW_DUAL_1KHZ_SOURCE) {
				return true;
			}
			break;

		case MAGEX_DATA_SOURCE:
			if (sourceType == MAGEX_DATA_SOURCE) {
				return true;
			}
			break;

		case MAGSTATION_OBSOLETE_DATA_SOURCE:
		case "MagStation":
			if (sourceType == "MagStation") {
				return true;
			}
			break;

		case "MagGrad":
			if (sourceType == "MagGrad") {
				return true;
			}
			break;

		case "Pritarix G864":
		case G864_DATA_SOURCE:
		case CESIUM_SERIAL_DATA_SOURCE:
			if (sourceType == G864_DATA_SOURCE || sourceType == CESIUM_SERIAL_DATA_SOURCE) {
				return true;
			}
			break;

		default:
			break;
		}
		return false;
	}

	private bool IndexExists(string tableName, string indexName) {
		// sql to count the indexes on a specific table with a specific name
		string sql = "select count(*) from sqlite_master where type = 'index' and tbl_name = @tableName and name = @indexName";

		long count = 0;
		SQLiteCommand theCommand = new (sql, mDbConnection);

		if (theCommand == null)
		{
			return false;
		}

		try {
			theCommand.Parameters.AddWithValue("@tableName", tableName);
			theCommand.Parameters.AddWithValue("@indexName", indexName);
			SQLiteDataReader theReader = theCommand.ExecuteReader(CommandBehavior.KeyInfo);
			theCommand.Dispose();
			if (theReader == null) {
				return false;
			}
			if (theReader.Read()) {
				count = theReader.GetInt64(0);
			}
			theReader.Close();
		}
		catch (Exception) {
			// a failed query leaves the count as it was
		}

		// Only exactly one matching index counts as existing. A failed query leaves 0, which reads
		// as absent.
		return count == 1;
	}

	// We query for the gps sections in a dataset.  A section is a section that is not broken by missing GPS records, such as when the GPS goes out of view.  A section can also be a section just defined by the fact that its source words are the same, as shown by the GPRMC or GNRMC source strings. 
	// Surveys can be (probably are) broken between different GPS constellations, but not all GPS receivers can record multiple constellations. So, when we ask PER dataset, note that perhaps we should be asking PER survey, but we don't.  Not sure why.
	// We now call this method twice, once each for the RMC and GGA queries
	private bool GetGpsSectionInfo(long clockOffset, int surveyId, long datasetRowId, string firstGpsType, string secondGpsType, ref List<GpsSectionInfo> sectionInfo, Func<AppImportException, bool> errorHandler, StreamWriter errorWriter) {

		// For each PPS counter, this counts the distinct GPS records sharing its time. Consecutive
		// counters with the same count are grouped into runs by the difference of the two
		// row_number values. The ascending and descending passes are paired by row number to give
		// each run's first and last PPS and GPS counters.
		string queryString =
@"with firstLevel as ( with firsts as ( with summaries as ( select ppscount, countone, gpscounter
    from
    (select count(distinct(gps.counter)) countone,
           pps.counter ppscount,
           pps.double_time ppstime,
           gps.counter gpscounter,
          (gps.counter - pps.counter) difftime
      from pps left outer join gps
          on(pps.double_time = gps.double_time) where ((pps.dataset = {1} and pps.survey_id = {0} and ((gps.dataset ISNULL) or (gps.dataset = {1} and gps.survey_id = {0} ))) and ((gps.source = @firstGpsType or gps.source = @secondGpsType or gps.source ISNULL)))
      group by pps.counter 
      order by pps.counter)
   order by ppscount) select countone, count(*) counted, ppscount, gpscounter from(select *, 
     row_number() over(order by ppscount) 
     - row_number() over(partition by countone order by ppscount) as grp
      from summaries 
       ) t
      group by grp, countone
     order by ppscount) select *, row_number()  over() rownumber from firsts) , 
lastLevel as ( with lasts as ( with summaries as ( select ppscount, countone, gpscounter
    from
   (select count(distinct(gps.counter)) countone,
           pps.counter ppscount,
          pps.double_time ppstime,
         gps.counter gpscounter,
         (gps.counter - pps.counter) difftime
     from pps left outer join gps
       on(pps.double_time = gps.double_time) where ((pps.dataset = {1} and pps.survey_id = {0} and ((gps.dataset ISNULL) or (gps.dataset = {1} and gps.survey_id = {0} ))) and ((gps.source = @firstGpsType or gps.source = @secondGpsType or gps.source ISNULL)))
    group by pps.counter 
      order by pps.counter desc)
   order by ppscount desc) select countone, count(*) counted, ppscount, gpscounter from(select *, 
      row_number() over(order by ppscount desc) 
      - row_number() over(partition by countone order by ppscount desc) as grp
      from summaries 
      ) t
      group by grp, countone
      order by ppscount) select *, row_number()  over() rownumber from lasts) select firstLevel.rowNumber, firstLevel.countone, firstLevel.counted, firstLevel.ppsCount,   
      lastLevel.ppsCount, firstLevel.gpsCounter, lastLevel.gpsCounter from
   firstLevel inner join lastLevel on firstLevel.rownumber = lastLevel.rownumber; ";

		// Survey and dataset ids go into the text directly. The invariant culture keeps the
		// numbers free of locale separators.
		SQLiteCommand sqlCommand = new (string.Format(CultureInfo.InvariantCulture, queryString, surveyId, datasetRowId), mDbConnection);

		if (sqlCommand == null) {
			_ = errorHandler(new AppImportException(MagAppException.IMPORT_EXCEPTION_RESOURCES_ERROR, "Internal resource error: could not allocate command to query PPS and GPS breaks. Data cannot be imported."));
			return false;
		}

		sqlCommand.Parameters.AddWithValue("@firstGpsType", firstGpsType);
		sqlCommand.Parameters.AddWithValue("@secondGpsType", secondGpsType);

		SQLiteDataReader reader = sqlCommand.ExecuteReader(CommandBehavior.KeyInfo);
		sqlCommand.Dispose();
		if (reader == null) {
			_ = errorHandler(new AppImportException(MagAppException.IMPORT_EXCEPTION_RESOURCES_ERROR, "Internal resource error: could not allocate reader for PPS/GPS break query. Data cannot be imported."));
			return false;
		}

		while (reader.Read()) {
			// Columns map as: count class, run length, first PPS, first GPS, last PPS, last GPS.
			// Runs with no matching GPS have a null counter, which becomes 0.
			var info = new GpsSectionInfo((int)(long)reader[1], (int)(long)reader[2],
				(long)reader[3], reader[5] is DBNull ? 0 : (long)reader[5],
				(long)reader[4], reader[6] is DBNull ? 0 : (long)reader[6]);
			sectionInfo.Add(info);
		}
		reader.Close();
		reader.Dispose();

		return true;
	}
	// See if we can fix timing breaks where category is 0 (complete timing hit and prior section had no break) or 2 (both fix issues and sections that had break)
	// we now call this method twice, once each for the RMC and GGA queries
	private bool AdjustGpsSectionInfo(long clockOffset, int surveyId, long datasetRowId, uint dataRate, string firstGpsType, string secondGpsType, ref List<GpsSectionInfo> sectionInfo, Func<AppImportException, bool> errorHandler, StreamWriter errorWriter) {

		SQLiteCommand sqlCommand = null;
		const long noCounterLimit = 1000000000000L;

		// important: iterating with an index, so we are adjusting in place
		for (int iSection = 0; iSection < sectionInfo.Count; iSection++)
		{
			// values by default large enough that we don't break when they shouldn't be, but little trial or error would be good.
			int category = sectionInfo[iSection].mCategory;
			// Any category other than 0, 1 or 2 stops the whole adjustment before any row is
			// touched.
			switch (category) {
			case 0:
			case 1:
			case 2:
				break;
			default:
				// this means we have multiple breaks of both sort within a short time, so we aren't going to try to fix timing problems. The survey is corrupt and we won't mess with it. 
				errorWriter.Write("The GPS has changed its time basis multiple times within a very brief time. Survey Manager will not attempt to sort out the timing issues in this survey data. Try to re-survey the data; contact Pritarix if you have questions about" + "this issue");
				errorHandler(new AppImportException(MagAppException.IMPORT_EXCEPTION_TIME_BASIS_TOO_MANY_CHANGES, "The GPS has changed its time basis multiple times within a very brief time. Survey Manager will not attempt to sort out the timing issues in this survey data. Try to re-survey the data; contact Pritarix if you have questions about" + "this issue"));
				return false;
			}

			bool weShouldAdjust = false;
			long gpsCeil = noCounterLimit;
			long gpsFloor = 0;
			long ppsFloor = 0;
			long ppsCeil = noCounterLimit;
			switch (category) {
			case 0:
				// you only get a category 0 if you are preceded by a category 1, so we have to look ahead
				// if you are category 1, we wouldn't be here, so no test
				// if you are category 2, we wouldn't be here, so no test
				if (sectionInfo.Count > iSection + 1 && sectionInfo[iSection + 1].mCategory == 1) {
					gpsCeil = sectionInfo[iSection + 1].mFirstGpsCount - 1;
					ppsCeil = sectionInfo[iSection].mLastPpsCount;
					int deltaSection = iSection - 1;
					ppsFloor = 0;
					gpsFloor = 0; // zero in case we fail to look back for floor since category 2 ppsfloor is 1 greater than count for section
								  // Find the fix before our problem. It may be the previous section with category 2.
					for (; deltaSection >= 0; deltaSection--) {
						if (sectionInfo[deltaSection].mCategory == 2) {
							gpsFloor = sectionInfo[deltaSection].mLastGpsCount + 1;
							ppsFloor = sectionInfo[deltaSection].mLastPpsCount + 1;
							break;
						}
					}
					// with category 0, we should be fixing the back end, so we limit our update to records since the last fix, and marks everything before that as being temporal rollover fix
					weShouldAdjust = true;
					break;
				}
				break;

			case 2:
				// If we are category 2, we have a ceiling set by the next fix, or are the last section so we have NO fix after us abd adjust to the end.
				ppsFloor = sectionInfo[iSection].mLastPpsCount + 1;
				gpsFloor = sectionInfo[iSection].mLastGpsCount + 1;
				gpsCeil = noCounterLimit;
				ppsCeil = noCounterLimit;
				// The ceiling comes from the section three ahead when it is category 1. Otherwise
				// the adjustment runs to the end of the counters.
				if (sectionInfo.Count > iSection + 3 && sectionInfo[iSection + 3].mCategory == 1) {
					ppsCeil = sectionInfo[iSection + 3].mFirstPpsCount - 1;
					gpsCeil = sectionInfo[iSection + 3].mFirstGpsCount - 1;
				}
				weShouldAdjust = true;
				break;
			}

			if (weShouldAdjust) {
				// so we leave the roll over in the double time. We just march the delta between gps and pps times by the roll over. 
				string queryString = "select count(*),pps.counter ppscount,gps.counter gpscount,gps.double_time gpstime,   (gps.double_time - {0} - (pps.counter / {7})) diffs " +
									  "  from pps inner join gps " +
									   "   on ((gps.survey_id = pps.survey_id) and(gps.dataset = pps.dataset) and  (gps.counter >= pps.counter) and  (gps.counter < (pps.counter + ({7}-1))))  " +
									  "  where (pps.dataset = {3} and pps.survey_id = {4} and gps.dataset = {3} and gps.survey_id = {4} ) and  " +
									  "   ((gps.source = @firstGpsType) or (gps.source = @secondGpsType) or (gps.source ISNULL)) and   " +
									  "   ((pps.counter > {5}) and (pps.counter < {6}))  " +
									  "  group by diffs    " +
									  "   order by count (*)  DESC   " +
									  "  limit 1";

				sqlCommand = new SQLiteCommand(String.Format(CultureInfo.InvariantCulture, queryString, clockOffset, firstGpsType, secondGpsType, datasetRowId, surveyId, ppsFloor, ppsCeil, dataRate), mDbConnection);

				if (sqlCommand == null) {
					_ = errorHandler(new AppImportException(MagAppException.IMPORT_EXCEPTION_RESOURCES_ERROR, "Internal resource error: could not allocate command to query PPS and GPS break counts. Data cannot be imported."));
					return false;
				}

				sqlCommand.Parameters.AddWithValue("@firstGpsType", firstGpsType);
				sqlCommand.Parameters.AddWithValue("@secondGpsType", secondGpsType);

				SQLiteDataReader countReader = sqlCommand.ExecuteReader(CommandBehavior.KeyInfo);
				sqlCommand.Dispose();
				if (countReader == null) {
					_ = errorHandler(new AppImportException(MagAppException.IMPORT_EXCEPTION_RESOURCES_ERROR, "Internal resource error: could not allocate count reader for PPS/GPS break query. Data cannot be imported."));
					return false;
				}

				if (countReader.Read()) {
					// The offset is truncated to whole units, so differences under one unit are
					// left alone.
					long theDelta = (long)(double)countReader[4];
					if (theDelta != 0) {
						// This shifts every matching GPS time in the counter range by the chosen
						// offset. Rows outside gpsFloor and gpsCeil are untouched.
						queryString = "update gps set double_time = double_time - ({0}) where (dataset = {1} and survey_id = {2} and counter >= {3} and counter <= {4} and (source = @firstGpsType or source = @secondGpsType) and (double_time <> (double_time - ({0}))))";

						sqlCommand = new SQLiteCommand(string.Format(CultureInfo.InvariantCulture, queryString, theDelta, datasetRowId, surveyId, gpsFloor, gpsCeil, firstGpsType, secondGpsType), mDbConnection);

						if (sqlCommand == null) {
							_ = errorHandler(new AppImportException(MagAppException.IMPORT_EXCEPTION_RESOURCES_ERROR, "Internal resource error: could not create database command to adjust internal GPS timestamps. Data cannot be imported."));
							return false;
						}

						sqlCommand.Parameters.AddWithValue("@firstGpsType", firstGpsType);
						sqlCommand.Parameters.AddWithValue("@secondGpsType", secondGpsType);

						int recordsEntered = sqlCommand.ExecuteNonQuery(CommandBehavior.KeyInfo);

						if (recordsEntered > 0) {
							errorWriter.WriteLine("{0} GPS timestamps adjusted during import or validation in dataset {1}.", recordsEntered, datasetRowId);
							errorHandler(new AppImportException(MagAppException.IMPORT_EXCEPTION_NOTIFY_EDITS, "GPS records edited during import or validation. Review the import log file."));
						}
						sqlCommand.Dispose();
					}
				} else {
					errorWriter.WriteLine("Expected to adjust GPS timestamps during import, but no valid offset was found. Report this message to Pritarix.");
					errorHandler(new AppImportException(MagAppException.IMPORT_EXCEPTION_NOTIFY_EDITS, "Expected to adjust GPS timestamps during import, but no valid offset was found. Report this message to Pritarix."));
				}
				countReader.Close();
				countReader.Dispose();
			}
		}

		return true;
	}

	// This is the original idea. We fixed timing in prep for dataset, so we did not have to look atall/most datasets and see if they needed timing info
	public bool CleanGpsTimeJumps(long clockOffset, int surveyId, long datasetRowId, uint dataRate, string firstGpsType, string secondGpsType, Func<AppImportException, bool> errorHandler, StreamWriter errorWriter) {
		// note: we do it by datasetRow, which assumes mono GPS constellation always applies.

		List<GpsSectionInfo> rmcSectionInfo = new List<GpsSectionInfo>();
		List<GpsSectionInfo> ggaSectionInfo = new List<GpsSectionInfo>();

		// Both section lists are gathered before any adjustment. RMC and GGA are queried and
		// corrected separately, each against its own pair of sentence types.
		if (!GetGpsSectionInfo(clockOffset, surveyId, datasetRowId, LocationDataTypes.GNRMC_STRING, LocationDataTypes.GPRMC_STRING, ref rmcSectionInfo, errorHandler, errorWriter)) {
			return false;
		}
		if (!GetGpsSectionInfo(clockOffset, surveyId, datasetRowId, LocationDataTypes.GNGGA_STRING, LocationDataTypes.GPGGA_STRING, ref ggaSectionInfo, errorHandler, errorWriter)) {
			return false;
		}
		if (!AdjustGpsSectionInfo(clockOffset, surveyId, datasetRowId, dataRate, LocationDataTypes.GNRMC_STRING, LocationDataTypes.GPRMC_STRING, ref rmcSectionInfo, errorHandler, errorWriter)) {
			return false;
		}
		if (!AdjustGpsSectionInfo(clockOffset, surveyId, datasetRowId, dataRate, LocationDataTypes.GNGGA_STRING, LocationDataTypes.GPGGA_STRING, ref ggaSectionInfo, errorHandler, errorWriter)) {
			return false;
		}
		return true;
	}

	private bool PpsTimesAlreadySet(int surveyId) {
		bool alreadySet = false;
		EventStorage.Cursor eventCursor = null;

		eventCursor = MakeEventCursor();
		if (eventCursor == null) {
			return false;
		}

		if (!eventCursor.QueryMaxEventInSurvey(surveyId)) {
			eventCursor.Close();
			return false;
		}

		if (eventCursor.MoveToNext()) {
			// The survey's latest event is compared against the GPS fix-up event that SetPpsTimes
			// writes. A survey with no events counts as already set.
			if (eventCursor.Code == AppEventTypes.GM_EVENT_SURVEY_FIXUP_GPS) {
				alreadySet = true;
			}
		} else {
			alreadySet = true; // if there was no event in the survey, the pps times count as already set
		}

		eventCursor.Close();
		return alreadySet;
	}
}
