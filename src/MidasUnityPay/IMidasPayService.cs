/*
 * Defines a payment service interface and the callback interfaces it reports through. Initialize,
 * pay, product lookup, info query and reprovide each take a callback whose method receives the
 * outcome, most of them as a string-keyed dictionary.
 */
using System.Collections.Generic;

namespace MidasUnityPay
{
	public interface IMidasPayService
	{
		void SetLogEnable(bool enable);
		void Initialize(string idc, string env, APMidasInitRequest req, MidasInitCallback callback);
		void Pay(APMidasBasePayRequest req, MidasPayCallback callback);
		void GetProductInfo(string channel, List<string> productList, MidasGetProductCallback callback);
		void GetInfo(string type, APMidasBasePayRequest req, MidasGetInfoCallback callback);
		void Reprovide(APMidasReprovideRequest req, MidasReprovideCallback callback);
	}
	
	public interface MidasPayCallback
	{
		/// <summary>
		/// Only Pay reports a typed response. Its callback also has a second method for an expired
		/// login, so implementers must handle both.
		/// </summary>
		void OnMidasPayFinished(APMidasResponse result);
		//登录态过期
		void OnMidasLoginExpired();
	}
	
	public interface MidasInitCallback
	{
		void OnMidasInitFinished(Dictionary<string, object> result);
	}
	
	public interface MidasGetInfoCallback
	{
		void OnMidasGetInfoFinished(Dictionary<string, object> result);	
	}
	
	public interface MidasGetProductCallback
	{
		void OnMidasGetProdcut(Dictionary<string, object> result);
	}
	
	public interface MidasReprovideCallback
	{
		void OnMidasReprovideFinished(Dictionary<string, object> result);
	}
}
