using System;
using System.Collections.Generic;
using System.Linq;

namespace DroppingOddsMonitor
{
    /**
     * Class represents payload for dopping odds information send from server to client.
     **/
    public class ResponseDataObject
    {
        /// <summary>
        /// The JSON deserializer can create the object through this and then fill the public
        /// fields.
        /// </summary>
        public ResponseDataObject()
        {

        }
        /// <summary>
        /// Leaves iteration at 0 and userDisplayList null.
        /// </summary>
        public ResponseDataObject(bool success, String message)
        {
            this.success = success;
            this.message = message;
        }

        public bool success;
        public string message;
        public int iteration;
        public List<DropItem> userDisplayList;

    }
}
