/*
 * Supplies the user-facing message texts in five languages, indexed like
 * AppHelper.GetLanguageName: 0 English, 1 Traditional Chinese, 2 Japanese, 3 Korean, 4 German.
 * Every method has the same switch shape, and any index outside 0 to 4 returns the English text,
 * identical to case 0. The texts are literals, so changing a message means editing all five cases
 * plus the default.
 */
using System;

namespace ScreenOCR.Helper
{
    /// <summary>
    /// To add a language, add a case to every method here and to AppHelper's three switches, using
    /// the same index; a switch that misses it falls back to English without any error.
    /// </summary>
    class LangHelper
    {
        /// <summary>
        /// Welcome body text, paired with WelcomeTitle for the same index.
        /// </summary>
        internal static string WelcomeContent(int languageType)
        {
            string welcomeContent;
            switch (languageType)
            {
                // The default branch below repeats this text word for word, and the two must be
                // kept equal.
                case 0:
                    welcomeContent = "Hi, thank you for using Easy Screen OCR. You can capture your screen area and convert image to editable text. Have a good day!";
                    break;
                case 1:
                    welcomeContent = "Hi，感謝使用Easy Screen OCR。即刻開始截取屏幕將圖片轉換為可編輯文本。";
                    break;
                case 2:
                    welcomeContent = "Hi，Easy Screen OCRのご利用誠にありがとうございます。いますぐキャプチャーして画像を編集可能データに変換しましょう！";
                    break;
                case 3:
                    welcomeContent = "안녕하세요, Easy Screen OCR을 이용해 주셔서 감사합니다.화면 영역을 캡쳐하고 이미지를 편집 가능한 텍스트로 변환하실 수 있습니다. 좋은 하루 보내세요!";
                    break;
                case 4:
                    welcomeContent = "Hallo, vielen Dank für die Verwendung von ScreenOCR. Sie können Ihren Bildschirmbereich erfassen und das Bild in bearbeitbaren Text umwandeln. Wir wünschen Ihnen noch einen schönen Tag!";
                    break;
                default:
                    welcomeContent = "Hi, thank you for using Easy Screen OCR. You can capture your screen area and convert image to editable text. Have a good day!";
                    break;
            }
            return welcomeContent;
        }

        /// <summary>
        /// Short heading for the welcome text, e.g. index 4 gives "Willkommen".
        /// </summary>
        internal static string WelcomeTitle(int languageType)
        {
            string content;
            switch (languageType)
            {
                case 0:
                    content = "Welcome";
                    break;
                case 1:
                    content = "歡迎使用";
                    break;
                case 2:
                    content = "ようこそ";
                    break;
                case 3:
                    content = "환영";
                    break;
                case 4:
                    content = "Willkommen";
                    break;
                default:
                    content = "Welcome";
                    break;
            }
            return content;
        }

        /// <summary>
        /// Shown when a request fails. Only the English, Korean and German texts include a web
        /// address; the Traditional Chinese and Japanese ones only advise checking the network or
        /// updating.
        /// </summary>
        internal static string RequestFailed(int languageType)
        {
            string content;
            switch (languageType)
            {
                case 0:
                    content = "Request fail, please check your network or go to www.easyscreenocr.example to get the latest version.";
                    break;
                case 1:
                    content = "請求失敗。請檢查你的網絡環境或者更新到最新版本。";
                    break;
                case 2:
                    content = "リンク失敗。ネットワーク環境或いは最新バージョンの更新をご確認ください。";
                    break;
                case 3:
                    content = "요청 실패, 네트워크를 확인하거나www.easyscreenocr.example에서 최신 버전을 다운로드 하세요. ";
                    break;
                case 4:
                    content = "Anfrage fehlgeschlagen, überprüfen Sie bitte Ihr Netzwerk oder gehen Sie zu www.easyscreenocr.example, um die neueste Version zu erhalten.";
                    break;
                default:
                    content = "Request fail, please check your network or go to www.easyscreenocr.example to get the latest version.";
                    break;
            }
            return content;
        }

        /// <summary>
        /// Message for a captured image that cannot be used, asking the user to capture again.
        /// </summary>
        internal static string ScreenInvalid(int languageType)
        {
            string content;
            switch (languageType)
            {
                case 0:
                    content = "This screenshot is invalid, please try again";
                    break;
                case 1:
                    content = "截取的圖片不可用，請重新嘗試。";
                    break;
                case 2:
                    content = "キャプチャーした画像は使えません。もう一度してみてください。";
                    break;
                case 3:
                    content = "이 스크린샷이 잘못되었습니다. 다시 시도하십시오.";
                    break;
                case 4:
                    content = "Dieser Screenshot ist ungültig. Bitte versuchen Sie es erneut";
                    break;
                default:
                    content = "This screenshot is invalid, please try again";
                    break;
            }
            return content;
        }

        /// <summary>
        /// Message for when the subscription status cannot be checked because there is no network
        /// connection.
        /// </summary>
        internal static string NoNetwork(int languageType)
        {
            string content;
            switch (languageType)
            {
                case 0:
                    content = "No network connection. Can not verify the subscription status. Please check your network connection and try it again.";
                    break;
                case 1:
                    content = "無網路鏈接，無法驗證訂閱狀態。請檢查你的網路連接并重新啟動。";
                    break;
                case 2:
                    content = "ネットワークと繋がってないことで購読状況を検証できません。ネットワーク環境或いは再起動してください。";
                    break;
                case 3:
                    content = "네트워크 연결이 없습니다. 가입 상태를 확인할 수 없습니다. 네트워크 연결을 확인하고 다시 시도하십시오.";
                    break;
                case 4:
                    content = "Keine Netzwerk Verbindung. Der Abonnementstatus kann nicht überprüft werden. Bitte überprüfen Sie Ihre Netzwerkverbindung und versuchen Sie es erneut.";
                    break;
                default:
                    content = "No network connection. Can not verify the subscription status. Please check your network connection and try it again.";
                    break;
            }
            return content;
        }

        /// <summary>
        /// The count of 20 uses is written into each of the five texts, so a different trial length
        /// means editing every case and the default.
        /// </summary>
        internal static string Notify_NoTrial(int languageType)
        {
            string content;
            switch (languageType)
            {

                // Case 0 and the default must stay identical, as in every method here.
                case 0:
                    content = "You have used this product for 20 times. Please subscribe us if you like our service. We need your support to improve our service and product. Thank you.";
                    break;
                case 1:
                    content = "20次產品免費試用已經結束。如果你喜歡我們的軟體，請訂閱我們的服務。我們需要你的支持以提升服務和產品品質。";
                    break;
                case 2:
                    content = "20回の無料体験終了。弊社のソフトウェアをお気に入りましたら、弊社のサービスをご購読ください。ご支持をいただきたく、サービスや製品の品質を上げていきたいと思います。";
                    break;
                case 3:
                    content = "이 제품을 20번 사용하셨습니다. 저희 서비스가 마음에 드시면 가입 신청을 해 주세요. 저희는 저희의 서비스와 제품을 향상시키기 위해 귀하의 지원이 필요합니다. 감사합니다.";
                    break;
                case 4:
                    content = "Sie haben dieses Produkt 20 Mal verwendet. Bitte abonnieren Sie uns, wenn Sie unseren Service mögen. Wir brauchen Ihre Unterstützung, um unseren Service und unser Produkt zu verbessern. Vielen Dank.";
                    break;
                default:
                    content = "You have used this product for 20 times. Please subscribe us if you like our service. We need your support to improve our service and product. Thank you.";
                    break;
            }
            return content;
        }
        /// <summary>
        /// Message for when more than one image is supplied at once.
        /// </summary>
        internal static string UploadImageError(int languageType)
        {
            string content;
            switch (languageType)
            {
                case 0:
                    content = "Please upload only one image.";
                    break;
                case 1:
                    content = "每次僅可上傳一張圖片。";
                    break;
                case 2:
                    content = "アップロード一回にて写真一枚のみ";
                    break;
                case 3:
                    content = "이미지를 하나만 업로드 하세요.";
                    break;
                case 4:
                    content = "Bitte laden Sie nur ein Bild hoch.";
                    break;
                default:
                    content = "Please upload only one image.";
                    break;
            }
            return content;
        }
        /// <summary>
        /// Message for when there is no image yet, telling the user to capture with the hotkey
        /// first.
        /// </summary>
        internal static string UploadImageNull(int languageType)
        {
            string content;
            switch (languageType)
            {
                case 0:
                    content = "Please capture screenshot using hotkey first.";
                    break;
                case 1:
                    content = "請使用快捷鍵截取屏幕圖片。";
                    break;
                case 2:
                    content = "ショートカットキーを使ってキャプチャーしてください。";
                    break;
                case 3:
                    content = "먼저 바로가기 키를 사용하여 스크린샷을 캡처하세요.";
                    break;
                case 4:
                    content = "Bitte erfassen Sie den Screenshot zuerst mit dem Hotkey.";
                    break;
                default:
                    content = "Please capture screenshot using hotkey first.";
                    break;
            }
            return content;
        }

        /// <summary>
        /// PNG, JPG and BMP are named as literal text in every case; a change to that list has to
        /// be repeated in all five texts and the default.
        /// </summary>
        internal static string UploadImageFormatError(int languageType)
        {
            string content;
            switch (languageType)
            {
                case 0:
                    content = "Please upload image file. PNG, JPG or BMP.";
                    break;
                case 1:
                    content = "請上傳圖片文件。PNG,JPG或BMP";
                    break;
                case 2:
                    content = "画像をアップロードしてください。形式はPNG,JPG或いはBMP。";
                    break;
                case 3:
                    content = "이미지 파일을 업로드 하세요. PNG, JPG또는 BMP.";
                    break;
                case 4:
                    content = "Bitte laden Sie die Bilddatei hoch. PNG, JPG oder BMP.";
                    break;
                default:
                    content = "Please upload image file. PNG, JPG or BMP.";
                    break;
            }
            return content;
        }

        /// <summary>
        /// Worded as a yes/no question about updating, in each language.
        /// </summary>
        internal static string FindNewVersion(int languageType)
        {
            string content;
            switch (languageType)
            {
                // The English and default texts are identical, so an unknown index still gets the
                // same question.
                case 0:
                    content = "Find new version, do you want to update Easy Screen OCR?";
                    break;
                case 1:
                    content = "發現新版本。是否需要升級Easy Screen OCR？";
                    break;
                case 2:
                    content = "新しいバージョン発見！Easy Screen OCRをバージョンアップしますか？";
                    break;
                case 3:
                    content = "새 버전을 찾으세요, Easy Screen OCR을 업데이트하시겠습니까?";
                    break;
                case 4:
                    content = "Suchen Sie eine neue Version, möchten Sie Easy Screen OCR aktualisieren?";
                    break;
                default:
                    content = "Find new version, do you want to update Easy Screen OCR?";
                    break;
            }
            return content;
        }
    }
}
