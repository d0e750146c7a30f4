/*
 * Serializable data classes: an id/value pair, a posted content string, and two result types that
 * carry a Msg with either a pass flag or an integer code.
 */
using System;


namespace FenlaFen
{
    [Serializable]
    public class ComboxEntity
    {
        public string Id { get; set; }
        public string value { get; set; }
    }

    [Serializable]
    public class PostModel
    {
        public string content { get; set; }
    }

    [Serializable]
    public class ClientReturnModel
    {
        public bool IsPass { get; set; }
        public string Msg { get; set; }
    }

    [Serializable]
    public class ApiResponseBase
    {
        public int Code { get; set; }
        public string Msg { get; set; }
    }
}
