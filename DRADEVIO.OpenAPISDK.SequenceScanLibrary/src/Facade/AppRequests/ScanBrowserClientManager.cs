/*
 * Static cache that hands out one ScanBrowserClient per address string: GetScanBrowserClient
 * returns the stored client, or creates one and stores it under the client's IPAddress.
 */
using System;
using System.Collections.Generic;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;

namespace DRADEVIO.OpenAPISDK.SequenceScanLibrary.Facade.AppRequests
{
	internal static class ScanBrowserClientManager
	{
		#region Fields
		private static Dictionary<string, ScanBrowserClient> s_Clients;
		#endregion
		
		#region Constructors
		static ScanBrowserClientManager()
		{
			s_Clients = new Dictionary<string, ScanBrowserClient>();
		}
		#endregion

		public static ScanBrowserClient GetScanBrowserClient( string ipAddress )
		{
			if( ipAddress == null )
			{
				throw new ArgumentNullException( "ipAddress" );
			}
			
			// Matching is by exact string, so two spellings of one address get separate clients.
			if( s_Clients.ContainsKey( ipAddress ) )
			{
				return s_Clients[ ipAddress ];
			}
			
			ScanBrowserClient client = CreateScanBrowserClient( ipAddress );
			Add( client );
			return client;
		}
		
		internal static void Add( ScanBrowserClient client )
		{
			if( client == null )
			{
				throw new ArgumentNullException( "client" );
			}
			
			// Dictionary.Add throws ArgumentException if a client for the same address is already
			// stored.
			s_Clients.Add( client.IPAddress, client );
		}
		
		internal static ScanBrowserClient CreateScanBrowserClient( string ipAddress )
		{
			if( ipAddress == null )
			{
				throw new ArgumentNullException( "ipAddress" );
			}
			
			ScanBrowserClient client = new ScanBrowserClient( ipAddress );
			
			return client;
		}
	}
}
