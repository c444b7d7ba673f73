/*
 * Names the two points, per item and per account, where promotion rules are computed; stored as a
 * byte.
 */
namespace PromotionApp
{
	public enum PromotionRuleComputeType : byte
	{
		WhenPlu,
		WhenAccounts
	}
}
