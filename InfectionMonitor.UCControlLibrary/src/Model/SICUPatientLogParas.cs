/*
 * Holds one department's monthly ICU log parameters: year and month as strings, five nullable
 * counts named by abbreviation, a record date and reporting state. Each property only reads or
 * writes its backing field. No format is enforced on LogYear or LogMonth, and no count is
 * range-checked.
 */
using System;

namespace InfectionMonitor.UCControlLibrary.Model
{
    public class SICUPatientLogParas
    {
      private int _ID;
      private string _DeptID;
      /// <summary>
      /// Year and month are strings, so leading zeros and format depend entirely on whoever sets
      /// them; nothing here parses or compares them.
      /// </summary>
      private string _LogYear;
      private string _LogMonth;
      private int? _GRLCS;
      private int? _CAUTI;
      private int? _CRBSI;
      private int? _VAP;
      private int? _CRRT;
      private DateTime? _RecordDate;
      /// <summary>
      /// Defaults to false on a new instance because this bool is not nullable, while ReportDate
      /// starts as null.
      /// </summary>
      private bool _IsReported;
      private DateTime? _ReportDate;

      public int ID
      {
        get { return _ID; }
        set { _ID = value; }
      }

      public string DeptID
      {
        get { return _DeptID; }
        set { _DeptID = value; }
      }

      public string LogYear
      {
        get { return _LogYear; }
        set { _LogYear = value; }
      }

      public string LogMonth
      {
        get { return _LogMonth; }
        set { _LogMonth = value; }
      }

      public int? GRLCS
      {
        get { return _GRLCS; }
        set { _GRLCS = value; }
      }

      public int? CAUTI
      {
        get { return _CAUTI; }
        set { _CAUTI = value; }
      }

      public int? CRBSI
      {
        get { return _CRBSI; }
        set { _CRBSI = value; }
      }

      public int? VAP
      {
        get { return _VAP; }
        set { _VAP = value; }
      }

      public int? CRRT
      {
        get { return _CRRT; }
        set { _CRRT = value; }
      }

      public DateTime? RecordDate
      {
        get { return _RecordDate; }
        set { _RecordDate = value; }
      }

      public bool IsReported
      {
        get { return _IsReported; }
        set { _IsReported = value; }
      }

      public DateTime? ReportDate
      {
        get { return _ReportDate; }
        set { _ReportDate = value; }
      }

      /// <summary>
      /// 医院编码
      /// </summary>
      public string HospitalID { set; get; }
    }
}
