/*
 * Holds a quiz's id, name and question list; DisplayName turns a null Name into an empty string.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using Ixsavik;

namespace App.Core.Model
{
	public class Quiz
	{
		public Quiz()
		{

		}

		public int Id { get; set; }

		public string Name { get; set; }

		public List<Question> Questions { get; set; }

		public string DisplayName {
			get
			{
				return this.Name == null ? string.Empty : this.Name;
			}
		}
	}

}
