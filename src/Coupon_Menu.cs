/*
 * Redeems an eight-digit coupon code typed by the player: it posts the code to a server and
 * applies the server's integer reply. InsertBtn_OnClick ignores clicks while the in-progress
 * status is shown, checks connectivity and code format, then makes a blocking HTTP POST. A
 * positive reply grants that many multiples of CouponRewardUnit through UI_Control. A reply from
 * -75 to 0 raises Data.fishLevel to its magnitude when that is higher. StatusText serves as both
 * the message to the player and the busy flag.
 */
using System.IO;
using System.Net;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class Coupon_Menu : MonoBehaviour
{
    public UI_Control UI_Control;
    public Text StatusText;
    public Text CouponText;
    const int FinalFishLevel = 75;
    const int CouponRewardUnit = 10000;
    
    public void InsertBtn_OnClick()
    {
        // The in-progress message doubles as the busy flag, so a second click is ignored until a
        // result message replaces it.
        if (StatusText.text == "적용중..")
        {
            return;
        }
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            StatusText.text = "인터넷에 연결되어 있지 않습니다.";
            return;
        }
        StatusText.text = "적용중..";
        string url = "http://coupon.example/RaisingButterflies/SpendCoupon.php";
        string couponNumText = CouponText.text.Trim();
        int couponNumInt = 0;
        // Example: "01234567" passes both checks and is sent as 1234567, because the int drops the
        // leading zero.
        if (couponNumText.Length != 8 || !int.TryParse(couponNumText, out couponNumInt))
        {
            StatusText.text = "잘못된 쿠폰 번호입니다.";
            return;
        }
        try
        {
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "POST";
            webRequest.ContentType = "application/x-www-form-urlencoded";
            string send_data = "num=" + couponNumInt;
            byte[] bytes = Encoding.UTF8.GetBytes(send_data);
            webRequest.ContentLength = bytes.Length;
            // GetRequestStream and GetResponse block the calling frame until the server answers or
            // the request fails.
            Stream stream = webRequest.GetRequestStream();
            stream.Write(bytes, 0, bytes.Length);
            stream.Close();
            using HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
            using Stream data_stream = response.GetResponseStream();
            using StreamReader streamReader = new StreamReader(data_stream, Encoding.UTF8);
            string responseData = streamReader.ReadToEnd();
            int responseInt = 2000;
            // The upper bound int.MaxValue / 10000 = 214748 keeps the multiply below from
            // overflowing. Example: a reply of "3" grants 30000, and "-40" sets fishLevel to 40 if
            // it is lower.
            if (int.TryParse(responseData, out responseInt)
                && responseInt <= int.MaxValue / CouponRewardUnit
                && responseInt >= -FinalFishLevel)
            {
                if (responseInt > 0)
                {
                    responseInt *= CouponRewardUnit;
                    StatusText.text = "완 료";
                    UI_Control.RewardItemValue_Insert(responseInt);
                    UI_Control.MenuActiveCheckAndClose();
                }
                else
                {
                    // A reply of 0 also arrives here, stays 0 and only closes the menu, because
                    // fishLevel < 0 is false.
                    responseInt *= -1;
                    if(Data.fishLevel < responseInt)
                    {
                        Data.fishLevel = responseInt;
                        StatusText.text = "완 료";
                        UI_Control.MenuActiveCheckAndClose();
                    }
                    else
                    {
                        UI_Control.MenuActiveCheckAndClose();
                    }
                }
            }
            else
            {
                StatusText.text = "사용할 수 없는 쿠폰 번호입니다.";
            }
        }
        catch (WebException e)
        {
            using HttpWebResponse errorResponse = e.Response as HttpWebResponse;
            // A 404 from the server is reported as an unusable coupon; any other web error is
            // reported as a connection failure.
            StatusText.text = errorResponse != null && errorResponse.StatusCode == HttpStatusCode.NotFound ? "사용할 수 없는 쿠폰 번호입니다." : "서버에 연결할 수 없습니다.";
        }
        catch
        {
            StatusText.text = "서버에 연결할 수 없습니다.";
        }

    }
    //------
    public void Coupon_Menu_Open()
    {
        StatusText.text = string.Empty;
        gameObject.SetActive(true);
    }
    public void ColseBtn_OnClick()
    {
        gameObject.SetActive(false);
    }
    public bool ActiveStateGet()
    {
        return gameObject.activeSelf;
    }
}
