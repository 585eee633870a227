/*
 * Splits the shared custom-field values into a request type and a result type, and only the result
 * type adds an Id.
 */
using Quanevio.Common.Data;
using Quanevio.Common.Model;

namespace Quanevio.CustomField
{
	public class CustomFieldRequestData: AbstractCustomField, RequestData
	{
	}

	public class CustomFieldDto: AbstractCustomField, AggregateDto
	{
		public string Id { get; set; }
	}

}
