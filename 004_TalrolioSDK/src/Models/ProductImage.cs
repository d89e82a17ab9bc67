/*
 * Links an image to a product with a priority; asset_id is nullable.
 */
using System;

namespace Talrolio.SDK.Models
{
	public class ProductImage : SDKModel
	{
		public virtual Guid product_image_id { get; set; }
		public virtual Guid product_id { get; set; }
		public virtual Guid? asset_id { get; set; }
		public virtual int priority { get; set; }
	}
}
