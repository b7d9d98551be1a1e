/*
 * Caches one ScanClient per IP address string in a static dictionary shared across the process.
 * GetScanClient returns the stored client for a known key. For a new key it builds a client with
 * CreateScanClient and stores it with Add, so repeat calls with the same string return the same
 * instance.
 */
using System;
using System.Collections.Generic;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{
    /// <summary>
    /// Keeps scan clients by IP address
    /// </summary>
    internal static class ScanClientManager
    {
        private static Dictionary<string, ScanClient> s_Clients;

        /// <summary>
        /// static constructor
        /// </summary>
        static ScanClientManager()
        {
            s_Clients = new Dictionary<string, ScanClient>();
        }

        public static ScanClient GetScanClient(string ipAddress)
        {
            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress");
            }

            if(s_Clients.ContainsKey(ipAddress))
            {
                return s_Clients[ipAddress];
            }

            ScanClient client = CreateScanClient(ipAddress);
            Add(client);

            return client;
        }

        internal static void Add(ScanClient client)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            // Dictionary.Add throws ArgumentException if a client with the same IPAddress is
            // already stored.
            s_Clients.Add(client.IPAddress, client);
        }

        internal static ScanClient CreateScanClient(string ipAddress)
        {
            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress");
            }

            ScanClient client = new ScanClient(ipAddress);
            return client;
        }
    }
}
