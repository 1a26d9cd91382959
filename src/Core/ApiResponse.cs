/*
 * Serializable reply envelope holding a success flag, a message and a typed payload.
 */
using System.Runtime.Serialization;

namespace Syrodor.Core
{
	[DataContract]
	public class ApiResponse<T>
	{
		[DataMember]
		public bool Success { get; set; }

		[DataMember]
		public string Message { get; set; }

		[DataMember]
		public T Data { get; set; }
	}
}
