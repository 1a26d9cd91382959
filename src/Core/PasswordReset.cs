/*
 * Drives the two-step password reset and reports every outcome as a message on the hub given to
 * the constructor. SendRequest asks for the username's addresses and, when exactly one comes back,
 * calls SendConfirm with it; otherwise it publishes a disambiguation event, and a dialog later
 * calls SendConfirm with the chosen address. Each call is preceded by a started event and followed
 * by a finished event, and a FailedApiRequest becomes an ErrorEvent instead of reaching the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TinyMessenger;
using Syrodor.Core.Events;
using Syrodor.Core.Models;
using Syrodor.Core.Parsers;
using Syrodor.Core.Requests;
using Java.Net;
using Java.Util;

namespace Syrodor.Core
{
    public class PasswordReset
    {
        private readonly ITinyMessengerHub bus;
        private readonly Api api = new Api();

        public PasswordReset (ITinyMessengerHub bus)
        {
            this.bus = bus;
        }

        string IpAddress { 
            get {
                // http://svn.apache.org/viewvc/tomcat/tc6.0.x/trunk/java/org/apache/catalina/util/RequestUtil.java?view=markup
                IEnumeration interfaces = NetworkInterface.NetworkInterfaces;
                while (interfaces.HasMoreElements) {
                    var networkInterface = (NetworkInterface)interfaces.NextElement ();
                    var nInetAddresses = networkInterface.InetAddresses;
                    if (networkInterface.IsUp && !networkInterface.IsLoopback) {
                        while (nInetAddresses.HasMoreElements) {
                            var inetAddress = nInetAddresses.NextElement () as Inet4Address;
                            if (inetAddress != null) {
                                return inetAddress.HostAddress;
                            }
                        }
                    }
                }

                return "0.0.0.0";
            }
        }

        public async Task SendRequest (string username)
        {
            try {
                NetworkEventStarted ("Reset password - step 1");
                var response = await api.ResetForgottenPassword (username);
                NetworkEventFinished ();

                // Exactly one address goes straight to step two; zero or several, for example two,
                // publish a dialog event listing them.
                if (response.IsUnambiguous) {
                    await SendConfirm (username, response.DefaultAddress);
                } else {
                    DisambiguateEmail (username, response.Emails);
                }

            } catch (FailedApiRequest e) {
                RequestFailed (e);
            }
        }

        // does the actual password reset. Sends the confirmation email
        public async Task SendConfirm (string username, string email)
        {
            try {
                NetworkEventStarted ("Reset password - step 2");
                // The IP address is looked up fresh on each call, just before the request is
                // built.
                var response = await api.ResetForgottenPassword (username, IpAddress, email);
                NetworkEventFinished ();
                Confirm (response.Success, response.Message);
            } catch (FailedApiRequest e) {
                RequestFailed (e);
            }
        }

        private void DisambiguateEmail (string username, List<Email> emails)
        {
            var e = new ShowDisambiguateEmailDialogEvent (username, emails);
            bus.Publish (e);
        }

        void RequestFailed (Exception e)
        {
            var error = new ErrorEvent (e);
            bus.Publish (error);
        }

        void NetworkEventStarted (string message)
        {
            bus.Publish (new NetworkEventStarted (message));
        }

        void NetworkEventFinished ()
        {
            bus.Publish (new NetworkEventFinished ());
        }

        private void Confirm (bool success, string message)
        {
            var e = new PasswordResetConfirmationEvent (success, message);
            bus.Publish (e);
        }
    }
}
