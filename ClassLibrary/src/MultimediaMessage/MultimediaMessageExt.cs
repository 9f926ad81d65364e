/*
 * Adds beginTime and endTime, which, unlike the inherited dates, appear in JSON.
 */
using System;

namespace ClassLibrary.MultimediaMessage
{
    public class MultimediaMessageExt : MultimediaMessage
    {
        public DateTime beginTime { get; set; }
        public DateTime endTime { get; set; }
    }
}
