/// <summary>
/// 支付相关的枚举
/// </summary>
public class EnumPayInfo {
	//购买类型，UnPayType为未购买
	public enum PayType {
		UnPayType,
		JUMPLEVELRMB,
		SIXRMB,
		TENRMB,
		TWENTYRMB,
		BUYREVIVE,
		FIVERMB,
		SHIYUAN,
		ERSHIYUAN,
		VIP,
	}

	//Android端返回的支付结果
	public enum PayResultType {
		STATE_COMPLETE_OK,
		STATE_COMPLETE_FAIL,
		STATE_COMPLETE_CANCEL,
	}

	//手机卡类型
	public enum PaySimType {
		NOSIM,
		YIDONGKA,
		LIANTONGKA,
		DIANXINKA,
	}
}
