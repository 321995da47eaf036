/*
 * Two helpers: one splits a sequence's text values into separator-joined strings of limited
 * length, and one projects a user's name, client and role into an anonymous object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Telleza.Common
{
	public static class DbExtensions
	{
		/// <summary>
		/// Runs lazily, so argument checks happen only on enumeration, and a null sequence yields
		/// nothing. Empty strings are skipped. For example, "aa","bb","cc" with "," and limit 5
		/// gives "aa,bb" and then "cc".
		/// </summary>
		public static IEnumerable<string> ToString<T>(this IEnumerable<T> enumerable, string separator = ",", int limit = 8000)
		{
			if (enumerable != null)
			{
				if (separator == null)
				{
					throw new ArgumentNullException("separator");
				}
				else if (limit <= separator.Length)
				{
					throw new ArgumentOutOfRangeException("limit", limit, "The limit must not be shorter then separator");
				}

				var sb = new StringBuilder();
				var val = enumerable.Select(x => x.ToString()).Where(x => !string.IsNullOrEmpty(x));
				var sepLength = separator.Length;

				foreach (var value in val)
				{
					if (sb.Length + value.Length + sepLength > limit)
					{
						yield return sb.ToString();
						sb.Length = 0;
					}

					if (sb.Length > 0)
					{
						sb.Append(separator);
					}

					sb.Append(value);
				}

				if (sb.Length > 0)
				{
					yield return sb.ToString();
				}
			}
		}

		/// <summary>
		/// Maps user fields to the property names Name, Client, ClientId and RoleId.
		/// </summary>
		public static object ToUserInfoObject(this IUser user)
		{
			return new
			{
				Name = user.Name,
				Client = user.ClientName,
				ClientId = user.Client,
				RoleId = user.Role
			};
		}
	}
}
