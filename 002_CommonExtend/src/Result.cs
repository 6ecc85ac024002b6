/*
 * Serializable result envelopes: Result carries a numeric Code and a Message, and each subclass
 * adds a Result property holding a DataTable, a string, a DataSet or an object.
 */
using System;
using System.Data;

namespace CommonExtend
{
    [Serializable]
    public class Result
    {
        public int Code { get; set; }
        public string Message { get; set; }
    }

    [Serializable]
    public class ResultDataTable: Result
    {
        public DataTable Result { get; set; }
    }

    [Serializable]
    public class ResultString : Result
    {
        public string Result { get; set; }
    }

    [Serializable]
    public class ResultDataSet : Result
    {
        public DataSet Result { get; set; }
    }

    [Serializable]
    public class ResultObject: Result
    {
        public object Result { get; set; }
    }
}
