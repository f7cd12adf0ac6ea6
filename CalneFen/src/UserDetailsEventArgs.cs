/*
 * Event arguments carrying a UserDetails, which starts out as an empty instance.
 */
using System;

namespace CalneFen
{
    public class UserDetailsEventArgs : EventArgs
    {
        public UserDetails userDetails;
        public UserDetailsEventArgs()
        {
            userDetails = new UserDetails();
        }
    }
}
