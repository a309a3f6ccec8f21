using System;
using System.Runtime.InteropServices;

namespace CASDK2 {
    /// <summary>
    /// lPortNo is a 64-bit long in C#, while lCaNumber, despite its prefix, is a 32-bit int.
    /// </summary>
    public class CASDK2DeviceData : IDisposable {
        public int iConfigurationType;

        public string strTarget;

        public long lPortNo;

        public string strSerialNo;

        public string strParentSerialNo;

        public int iProbeType;

        public bool bIsDisplayProbe;

        public int lCaNumber;

        public string strBluetoothMACAddress;

        public int iSlotNo;

        public string strFwVerNo;
        //USBデバイスファイルパス格納用
        public string locationPath;

        //c++-cliで作成される構造にはデフォルトコンストラクタが無いのでここで定義追加
        public CASDK2DeviceData() {
            // Each text field starts as a fixed-length run of spaces, not null or empty. For
            // example, strTarget is 40 characters and locationPath is 1024. Changing a length
            // changes what a reader of the untouched field sees.
            strTarget = new string(' ', 40);
            strSerialNo = new string(' ', 9);
            strParentSerialNo = new string(' ', 9);
            strFwVerNo = new string(' ', 10);
            strBluetoothMACAddress = new string(' ', 32);
            locationPath = new string(' ', 1024);
        }


        #region IDisposable Support

        /// <summary>
        /// Managed cleanup runs only when disposing is true, never from a finalizer path.
        /// </summary>
        void DisposeManaged() {
        }

        /// <summary>
        /// The U1 attribute marshals the flag as a single byte. The virtual overload lets a derived
        /// class add its own cleanup while keeping the disposing check.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                DisposeManaged();
            }
        }

        public void Dispose() {
            // SuppressFinalize keeps the GC from queueing this object for finalization after an
            // explicit Dispose.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    /// <summary>
    /// There is no constructor and no range check, so every part starts at 0 and values such as
    /// month 0 or 13 are accepted as set.
    /// </summary>
    public class CASDK2Date {
        public int year;

        public int month;

        public int day;

        public int hour;

        public int min;

        public int sec;
    }

    public class CASDK2IntervalMetadata {
        public int logNo;
        public int totalNumMeas;
        public CASDK2Date startDate;
        public CASDK2Date endDate;

        /// <summary>
        /// Both dates are allocated up front so callers can write startDate.year and similar fields
        /// without a null check.
        /// </summary>
        public CASDK2IntervalMetadata() {
            startDate = new CASDK2Date();
            endDate = new CASDK2Date();
        }
    }

    /// <summary>
    /// There is no constructor, so every value starts at 0.0 and probeNo at 0. An unfilled object
    /// cannot be told apart from a zero reading.
    /// </summary>
    public class CASDK2CommonMeasData {
        public int probeNo;

        public double sx;

        public double sy;

        public double lv;

        public double lvfl;

        public double tcp;

        public double duv;

        public double u;

        public double v;

        public double X;

        public double Y;

        public double Z;
        /// <summary>
        /// Dominant wave length
        /// </summary>
        public double ld;

        public double pe;

        public double dT;
        /// <summary>
        /// 2017/06/20
        /// Add CA-410F1
        /// </summary>
        public double flickerVal;

    }

    /// <summary>
    /// jeitaFlickerVal and jeitaFlickerFreq may hold NaN. Test them with double.IsNaN, since every
    /// comparison with NaN, including NaN == NaN, is false.
    /// </summary>
    public class CASDK2MeasData {
        public CASDK2Date date;
        public int measSpeed;

        public int measFreqMode;

        public double intMeasFreq;

        public double extMeasFreq;

        public double manualMeasTime;

        public int triggerMode;

        public CASDK2CommonMeasData data;
        /// <summary>
        /// 2018/02/14
        /// JEITA Flicker [dB]
        /// When calculation results can not be obtained, NaN is returned.
        /// </summary>
        public double jeitaFlickerVal;
        /// <summary>
        /// 2018/02/14
        /// JEITA Flicker Peak [Hz]
        /// When calculation results can not be obtained, NaN is returned.
        /// </summary>
        public double jeitaFlickerFreq;

        public string calibCH;

        public string calibCHId;

        public int calibType;

        public string modelName;

        public string serialNo;

        /// <summary>
        /// The nested data and date objects are created here, so a new instance never has null
        /// members. calibCH is 3 characters, calibCHId is 11, modelName is 17 and serialNo is 9.
        /// </summary>
        public CASDK2MeasData() {
            calibCH = new string(' ', 3);
            modelName = new string(' ', 17);
            serialNo = new string(' ', 9);
            data = new CASDK2CommonMeasData();
            date = new CASDK2Date();
            calibCHId = new string(' ', 11);
        }
    }

    public class CASDK2IntervalData {
        /// <summary>
        /// 2017/10/17
        /// Number of measurements.In the case of valid data, the above is returned.
        /// In the case of invalid data 0 is returned.
        /// </summary>
        public int measNo;

        public CASDK2IntervalMetadata metadata;
        /// <summary>
        /// 2016/10/17
        /// measurement data structure 
        /// </summary>
        public CASDK2MeasData measdata;

        /// <summary>
        /// Both nested objects are allocated, and measdata in turn allocates its own date and data.
        /// One constructor call yields a fully populated tree.
        /// </summary>
        public CASDK2IntervalData() {
            metadata = new CASDK2IntervalMetadata();
            measdata = new CASDK2MeasData();
        }

    }

    public class CASDK2PackageData {
        public string errorCode;

        public int measNo;

        public CASDK2CommonMeasData data;
        /// <summary>
        /// 2017/12/26
        /// Initializes error code arrays and measurement data structures
        /// </summary>
        public CASDK2PackageData() {
            // errorCode starts as 5 spaces rather than an empty string, and data is allocated so
            // measNo and the readings can be written directly.
            errorCode = new string(' ', 5);
            data = new CASDK2CommonMeasData();
        }
    }

    /// <summary>
    /// sYear is 5 characters wide while the other date parts are 3; the parts are text here, unlike
    /// the int fields of CASDK2Date.
    /// </summary>
    public class CASDK2MemoryStatus {
        public int lMemoryChannelNo;

        public int lCurrentProbeNo;

        public int lProbeSNOC;

        public int lProbeSNOR;

        public string sModelName;

        public int lCalMode;

        public string sIDName;

        public string sComment;

        public int lDisplayMode;
        /// <summary>
        /// sx value at the time of PR655 reference
        /// </summary>
        public double frClr_sx;
        /// <summary>
        /// sy value at the time of PR655 reference
        /// </summary>
        public double frClr_sy;
        /// <summary>
        /// Lv value at the time of PR655 reference
        /// </summary>
        public double frClr_Lv_fl;
        /// <summary>
        /// Lv value at the time of PR655 reference
        /// </summary>
        public double frClr_Lv_cdm2;
        /// <summary>
        /// CL-500A White sx value at the time of reference
        /// </summary>
        public double fdClr_W_sx;
        /// <summary>
        /// CL-500A White sy value during reference
        /// </summary>
        public double fdClr_W_sy;
        /// <summary>
        /// CL-500A White Lv value during reference
        /// </summary>
        public double fdClr_W_Lv_fl;
        /// <summary>
        /// CL-500A White Lv value during reference
        /// </summary>
        public double fdClr_W_Lv_cdm2;
        /// <summary>
        /// CL-500A Red sx value during reference
        /// </summary>
        public double fdClr_R_sx;
        /// <summary>
        /// CL-500A Red sy value during reference
        /// </summary>
        public double fdClr_R_sy;
        /// <summary>
        /// CL-500A Red Lv value during reference
        /// </summary>
        public double fdClr_R_Lv_fl;
        /// <summary>
        /// CL-500A Red Lv value during reference
        /// </summary>
        public double fdClr_R_Lv_cdm2;
        /// <summary>
        /// CL-500A Green sx value during reference
        /// </summary>
        public double fdClr_G_sx;
        /// <summary>
        /// CL-500A Green sy value during reference
        /// </summary>
        public double fdClr_G_sy;
        /// <summary>
        /// CL-500A Green Lv value during reference
        /// </summary>
        public double fdClr_G_Lv_fl;
        /// <summary>
        /// CL-500A Green Lv value during reference
        /// </summary>
        public double fdClr_G_Lv_cdm2;
        /// <summary>
        /// CL-500A Blue sx value at the time of reference
        /// </summary>
        public double fdClr_B_sx;
        /// <summary>
        /// CL-500A Blue sy value during reference
        /// </summary>
        public double fdClr_B_sy;
        /// <summary>
        /// CL-500A Blue Lv value during reference
        /// </summary>
        public double fdClr_B_Lv_fl;
        /// <summary>
        /// CL-500A Blue Lv value during reference
        /// </summary>
        public double fdClr_B_Lv_cdm2;
        /// <summary>
        /// White sx value at the time of MultiFilRef
        /// </summary>
        public double fmClr_W_sx;
        /// <summary>
        /// White sy value at the time of MultiFilRef
        /// </summary>
        public double fmClr_W_sy;
        /// <summary>
        /// White Lv value at the time of MultiFilRef
        /// </summary>
        public double fmClr_W_Lv_fl;
        /// <summary>
        /// White Lv value at the time of MultiFilRef
        /// </summary>
        public double fmClr_W_Lv_cdm2;
        /// <summary>
        /// red sx at the time of MultiFilRef
        /// </summary>
        public double fmClr_R_sx;
        /// <summary>
        /// red sy at the time of MultiFilRef
        /// </summary>
        public double fmClr_R_sy;
        /// <summary>
        /// Red-colored Lv values during MultiFilRef
        /// </summary>
        public double fmClr_R_Lv_fl;
        /// <summary>
        /// Lv value in red at the time of MultiFilRef
        /// </summary>
        public double fmClr_R_Lv_cdm2;
        /// <summary>
        /// green sx at the time of MultiFilRef
        /// </summary>
        public double fmClr_G_sx;
        /// <summary>
        /// Green sy at the time of MultiFilRef
        /// </summary>
        public double fmClr_G_sy;
        /// <summary>
        /// Lv value of green when MultiFilRef
        /// </summary>
        public double fmClr_G_Lv_fl;
        /// <summary>
        /// Lv value of green at the time of MultiFilRef
        /// </summary>
        public double fmClr_G_Lv_cdm2;
        /// <summary>
        /// blue sx at the time of MultiFilRef
        /// </summary>
        public double fmClr_B_sx;
        /// <summary>
        /// blue sy at the time of MultiFilRef
        /// </summary>
        public double fmClr_B_sy;
        /// <summary>
        /// Blue Lv Value During MultiFilRef
        /// </summary>
        public double fmClr_B_Lv_fl;
        /// <summary>
        /// Blue Lv Value During MultiFilRef
        /// </summary>
        public double fmClr_B_Lv_cdm2;

        public string sYear;

        public string sMonth;

        public string sDay;

        public string sHour;

        public string sMinutes;

        public string sSeconds;

        /// <summary>
        /// Since the structure created by c ++ -cli does not have a default constructor, I add a definition here.
        /// </summary>
        public CASDK2MemoryStatus() {
            sYear = new string(' ', 5);
            sMonth = new string(' ', 3);
            sDay = new string(' ', 3);
            sHour = new string(' ', 3);
            sMinutes = new string(' ', 3);
            sSeconds = new string(' ', 3);
            sModelName = new string(' ', 17);
            sIDName = new string(' ', 11);
            sComment = new string(' ', 51);
            // Runs reset() so a fresh object starts with every int and reference value at -1
            // instead of the field default 0. The text fields above are not touched by reset(), so
            // building them first or after makes no difference.
            reset();
        }
        /// <summary>
        /// Reset
        /// </summary>
        public void reset() {
            // -1 is the unset marker for these ints. Only the numeric fields are cleared here;
            // sModelName, sIDName, sComment and the date strings keep whatever text they last
            // held.
            lMemoryChannelNo = -1;
            lCurrentProbeNo = -1;
            lProbeSNOC = -1;
            lProbeSNOR = -1;
            lCalMode = -1;
            lDisplayMode = -1;
            resetColorRefData();
        }
        /// <summary>
        /// Initialize the rating value
        /// </summary>
        public void resetColorRefData() {
            // All 36 reference values go to -1.0, which marks them unset. A real zero reading
            // stays distinguishable, unlike in CASDK2CommonMeasData, whose doubles start at 0.
            frClr_sx = -1.0;
            frClr_sy = -1.0;
            frClr_Lv_fl = -1.0;
            frClr_Lv_cdm2 = -1.0;
            fdClr_W_sx = -1.0;
            fdClr_W_sy = -1.0;
            fdClr_W_Lv_fl = -1.0;
            fdClr_W_Lv_cdm2 = -1.0;
            fdClr_R_sx = -1.0;
            fdClr_R_sy = -1.0;
            fdClr_R_Lv_fl = -1.0;
            fdClr_R_Lv_cdm2 = -1.0;
            fdClr_G_sx = -1.0;
            fdClr_G_sy = -1.0;
            fdClr_G_Lv_fl = -1.0;
            fdClr_G_Lv_cdm2 = -1.0;
            fdClr_B_sx = -1.0;
            fdClr_B_sy = -1.0;
            fdClr_B_Lv_fl = -1.0;
            fdClr_B_Lv_cdm2 = -1.0;
            fmClr_W_sx = -1.0;
            fmClr_W_sy = -1.0;
            fmClr_W_Lv_fl = -1.0;
            fmClr_W_Lv_cdm2 = -1.0;
            fmClr_R_sx = -1.0;
            fmClr_R_sy = -1.0;
            fmClr_R_Lv_fl = -1.0;
            fmClr_R_Lv_cdm2 = -1.0;
            fmClr_G_sx = -1.0;
            fmClr_G_sy = -1.0;
            fmClr_G_Lv_fl = -1.0;
            fmClr_G_Lv_cdm2 = -1.0;
            fmClr_B_sx = -1.0;
            fmClr_B_sy = -1.0;
            fmClr_B_Lv_fl = -1.0;
            fmClr_B_Lv_cdm2 = -1.0;
        }
    }
}
