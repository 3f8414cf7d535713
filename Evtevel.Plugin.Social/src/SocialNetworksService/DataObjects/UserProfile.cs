/*
 * User profile read from a social network; FirstName and LastName fall back to splitting Name when
 * they were not set explicitly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evtevel.Plugin.Social.SocialNetworksService.DataObjects
{
	public class UserProfile
	{
		private string _firstName;
		private string _lastName;

		public string Name { get; set; }

		private IEnumerable<string> AllNames
		{
			get
			{
				if (Name == null)
				{
					return new string[0];
				}
				// Splitting on spaces with empty entries removed: "Ada  King Lovelace" gives
				// FirstName "Ada" and LastName "Lovelace"; a single word such as "Ada" gives "Ada"
				// for both.
				return Name.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			}
		}

		public string FirstName
		{
			// An explicit value wins even when it is the empty string, since ?? only tests for
			// null.
			get { return _firstName ?? AllNames.FirstOrDefault(); }
			set { _firstName = value; }
		}

		public string LastName
		{
			get { return _lastName ?? AllNames.LastOrDefault(); }
			set { _lastName = value; }
		}

		public string Id { get; set; }

		public string Email { get; set; }

		public string Nickname { get; set; }

		public string Location { get; set; }

		public string ImageUrl { get; set; }

		public GenderType? Gender { get; set; }

		/// <summary>
		/// Gender is not included in the output.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[UserProfile: Id={0}, Name={1}, FirstName={2}, LastName={3}, Email={4}, Nickname={5}, Location={6}, ImageUrl={7}]",
				Id, Name, FirstName, LastName, Email, Nickname, Location, ImageUrl);
		}
	}
}
