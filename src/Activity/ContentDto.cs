/*
 * Plain content record with an identifier, title, description, type, image link and link, all
 * settable strings.
 */
using System;
using Newtonsoft.Json;

namespace Quanevio.Activity
{
	public class ContentDto
	{
		public ContentDto()
		{
		}

		public string Id { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
		public string Type { get; set; }
		public string ImageUrl { get; set; }
		public string Url { get; set; }
	}
}
