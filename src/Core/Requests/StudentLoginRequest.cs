/*
 * Builds the student login address by placing the escaped student id and password as path segments
 * under the portfolio service path, resolved against ApiUri.
 */
namespace Syrodor.Core.Requests
{
	using System;

	public class StudentLoginRequest : LoginRequest
	{
		public string StudentId { get; set; }
		public string Password { get; set; }

		public StudentLoginRequest(string studentId, string password)
		{
			StudentId = studentId;
			Password = password;
		}
		
		public override Uri RequestUri
		{ 
			get 
			{
				// A null id or password becomes an empty segment instead of throwing, giving for
				// example "/PortfolioService.svc/students//".
				var path = string.Format("/PortfolioService.svc/students/{0}/{1}", Uri.EscapeDataString(StudentId ?? string.Empty), Uri.EscapeDataString(Password ?? string.Empty)); 
				// The leading slash makes this path replace any path already on ApiUri.
				return new Uri(ApiUri, path);
			} 
		}
	}
}
