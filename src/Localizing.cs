/*
 * Fills the UI labels of several game menus with one language's strings and adjusts some of their
 * font sizes. A caller uses LanguageSet to follow the device language, or LanguageSetByCode to
 * force a language. Both paths end in the same method, which first records the chosen language in
 * a static field and then writes every label in one language branch. After the branch, it copies
 * the purchase-button caption from one item onto every item in a purchase list. The static fields
 * let other code read the current language and the save and load progress strings without a
 * reference to this component.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds references to the menu components whose labels it rewrites. Apart from GameLanguage and
/// the two static progress strings, the labels on screen are the only record of the last language
/// applied.
/// </summary>
public class Localizing : MonoBehaviour {

    /// <summary>
    /// Unity serializes public MonoBehaviour fields, so these references are normally assigned in
    /// the Inspector. Every branch of LanguageSetByCode dereferences each of them and the two
    /// fields below. A null therefore throws NullReferenceException partway through, after
    /// GameLanguage and any earlier labels have already changed.
    /// </summary>
    public Laboratory_Menu Laboratory_Menu;
    public Purchase_Menu Purchase_Menu;
    public Boast_Menu Boast_Menu;
    public Reward_Menu Reward_Menu;
    public Finish_Menu Finish_Menu;
    public Picture_Menu Picture_Menu;

    /// <summary>
    /// Option_Menu supplies the cloud save, load and notice labels. DisplayTextPanel supplies the
    /// hint texts and the final-level message.
    /// </summary>
    public Option_Menu Option_Menu;
    public DisplayTextPanel DisplayTextPanel;
       
    /// <summary>
    /// Starts as English and is overwritten on every call to LanguageSetByCode with the exact value
    /// passed in, even for a language with no branch of its own. For example,
    /// SystemLanguage.Spanish is stored as Spanish while the English texts are shown.
    /// </summary>
    public static SystemLanguage GameLanguage = SystemLanguage.English;
    /// <summary>
    /// Both progress strings stay empty until LanguageSetByCode has run once, and every branch sets
    /// both. They are held as plain static strings rather than written into a component, so any
    /// code can fetch them when it needs them.
    /// </summary>
    public static string saveIngText = string.Empty;
    public static string loadIngText = string.Empty;

    /// <summary>
    /// Applies the language the device reports. Any value of Application.systemLanguage without a
    /// branch below, such as Unknown, falls through to the English texts.
    /// </summary>
    public void LanguageSet() {
        SystemLanguage systemLanguage = Application.systemLanguage;

        // Delegating means the device language and an explicitly chosen one go through the same
        // assignments and the same final list sync.
        LanguageSetByCode(systemLanguage);

    }

    /// <summary>
    /// Sets GameLanguage, then writes the texts of exactly one branch, chosen by equality tests on
    /// the enum, then syncs the purchase-list captions. A later call with another language rewrites
    /// every text but only the font sizes the new branch sets. Sizes left by a previous call, or by
    /// the scene, stay on all other labels.
    /// </summary>
    public void LanguageSetByCode(SystemLanguage systemLanguage)
    {
        // Stored before any branch, so GameLanguage already reflects the request even if a later
        // label write throws.
        GameLanguage = systemLanguage;

        // Korean branch. It writes the full label set that every branch writes, and it sets one
        // font size at its end.
        if (systemLanguage == SystemLanguage.Korean) {
            Laboratory_Menu.FishCoin_Double.TitleText.text = "나비 코인 2배 (5분)";
            Laboratory_Menu.FishCoin_Reward.TitleText.text = "코인 보상 받기";
            // A chained assignment evaluates right to left. The string goes to the reward item's
            // content first, and that same value is then assigned to the double-coin item's
            // content, so both show the same text.
            Laboratory_Menu.FishCoin_Double.ContentText.text = Laboratory_Menu.FishCoin_Reward.ContentText.text = "간단한 광고 시청";
            // The two free-ad buttons share one caption. Only the German and Russian branches
            // later shrink these captions, to 20.
            Laboratory_Menu.FishCoin_Double.UpgradeBtnText.text = Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.text = "무 료";

            Laboratory_Menu.Fish_MaxCount.TitleText.text = "나비 최대수 증가";
            Laboratory_Menu.FishCoin_Time.TitleText.text = "나비 코인 생성 시간 감소";
            Laboratory_Menu.FishEgg_MaxCount.TitleText.text = "나비 알 최대수 증가";
            Laboratory_Menu.FishEgg_Time.TitleText.text = "나비 알 생성 시간 감소";
            Laboratory_Menu.FishLevel_Max.TitleText.text = "나비 탄생 최고 레벨";
            Laboratory_Menu.FishLevel_Min.TitleText.text = "나비 탄생 최저 레벨";

            Purchase_Menu.AD_NO_Item_TitleText.text = "하단광고, 전면광고 제거";
            // This caption is the source that the loop at the end copies to every entry of
            // PurchaseItemList. Every branch writes it before that loop runs.
            Purchase_Menu.AD_NO_Item.PurchaseBtnText.text = "구 매";

            // Boast_Menu and Picture_Menu share the same boast and close captions in every branch.
            Boast_Menu.BoastText.text = Picture_Menu.BoastText.text = "자랑 하기";
            Boast_Menu.ClostText.text = Picture_Menu.CloseText.text = "닫 기";

            //  보상형 광고 
            Reward_Menu.CoinAskText.text = "간단한 광고를 보시고 보너스를 받으시겠습니까?";
            // The reward prompt and the quit dialog share their yes and no captions, so changing
            // one here changes both dialogs.
            Reward_Menu.CoinRewardYesText.text = Finish_Menu.FinishYesText.text = "예";
            Reward_Menu.CoinRewardCloseText.text = Finish_Menu.FinishCloseText.text = "아니오";
            // The embedded \n sequences split this long request into separate lines. Its font size
            // is set at the end of this branch.
            Reward_Menu.ReviewAskText.text = "재밋게 즐겨주셔서 너무 감사해요.\n더 나은 게임이 되도록 열심히 노력하겠습니다.\n리뷰하나 남겨주시면 정말 큰 힘이 됩니다. 부탁드려요. (*´-｀*)";
            Reward_Menu.ReviewRewardYesText.text = "확 인";

            Finish_Menu.FinishAskText.text = "종료하시겠습니까?";

            //  알림 메세지   
            DisplayTextPanel.FirstClickText.text = "같은 나비를 터치해서 새로운 나비를 탄생시켜보세요~";
            // Each branch writes these four DisplayTextPanel hints plus FinalLevelText further
            // down, so a new language must supply all five.
            DisplayTextPanel.AquariumFishFullText.text = "정원이 가득 찼습니다. 나비 최대수를 증가시켜주세요~";
            DisplayTextPanel.CreateBaseFishText.text = "나비알을 생성하여 나비를 탄생시켜 주세요~";
            DisplayTextPanel.ViewSizeText.text = "나비가 많아서 복잡하신가요? 화면 크기를 조정해 보세요~";

            // 클라우드
            Option_Menu.CloudSaveText.text = Picture_Menu.SaveText.text = "저장하기";
            // saveIngText and loadIngText are set beside the save and load captions, but this
            // method only stores them and never shows them.
            saveIngText = "저장중입니다.";
            Option_Menu.CloudLoadText.text = "불러오기";
            loadIngText = "로딩중입니다.";

            // One notice string feeds both the options menu and the purchase menu.
            Option_Menu.CloudNoticeText.text = Purchase_Menu.CloudNoticeText.text = "클라우드 저장 기능으로 데이터 손실을 방지하세요. (핸드폰 교체시 필수)";

            DisplayTextPanel.FinalLevelText.text = "최종 레벨을 달성하였습니다. 이제, 모든 종류의 나비를 이용하여 자신만의 정원을 꾸며보세요~";
            Finish_Menu.Recommend_Text.text = "[ 힐링아쿠아 ]도 한번 다운받아보세요~";

            // This is the only font size the Korean branch sets. Every other label keeps whatever
            // size it already has, from the scene or from an earlier call.
            Reward_Menu.ReviewAskText.fontSize = 30;


        } else if (systemLanguage == SystemLanguage.Japanese) {

            // Japanese branch. It writes the same label set as the Korean one, then applies
            // smaller font sizes to the laboratory titles and the two ad items.
            Laboratory_Menu.FishCoin_Double.TitleText.text = "コインを2倍（5分）";
            Laboratory_Menu.FishCoin_Reward.TitleText.text = "コインを手に入れる";
            Laboratory_Menu.FishCoin_Double.ContentText.text = Laboratory_Menu.FishCoin_Reward.ContentText.text = "シンプルな広告を見る";
            Laboratory_Menu.FishCoin_Double.UpgradeBtnText.text = Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.text = "無料";

            Laboratory_Menu.Fish_MaxCount.TitleText.text = "蝶の数の上限を増やす";
            Laboratory_Menu.FishCoin_Time.TitleText.text = "コインの生産時間を減らす";
            Laboratory_Menu.FishEgg_MaxCount.TitleText.text = "蝶の卵の最大数を増やす";
            Laboratory_Menu.FishEgg_Time.TitleText.text = "蝶の卵の生産時間を減らす";
            Laboratory_Menu.FishLevel_Max.TitleText.text = "蝶が生まれる最高レベル";
            Laboratory_Menu.FishLevel_Min.TitleText.text = "蝶が生まれる最低限レベル";


            Purchase_Menu.AD_NO_Item_TitleText.text = "フルページおよび下部の広告を削除する";
            Purchase_Menu.AD_NO_Item.PurchaseBtnText.text = "購入する";

            Boast_Menu.BoastText.text = Picture_Menu.BoastText.text = "自慢する";
            Boast_Menu.ClostText.text = Picture_Menu.CloseText.text = "閉じる";

            //  보상형 광고 
            Reward_Menu.CoinAskText.text = "シンプルな広告を見てボーナスを受け取りたいですか？";
            Reward_Menu.CoinRewardYesText.text = Finish_Menu.FinishYesText.text = "はい";
            Reward_Menu.CoinRewardCloseText.text = Finish_Menu.FinishCloseText.text = "いいえ";
            Reward_Menu.ReviewAskText.text = "貴重なフィードバックをお待ちしています";
            Reward_Menu.ReviewRewardYesText.text = "確定する";


            // Only the quit question is written here. Its yes and no captions were already set
            // together with the reward prompt above.
            Finish_Menu.FinishAskText.text = "本当に閉じてよろしいですか？";
            //  알림 메세지   
            DisplayTextPanel.FirstClickText.text = "同じ蝶をクリックして、新しい蝶を生み出す";
            DisplayTextPanel.AquariumFishFullText.text = "庭園は蝶で一杯ですので、蝶の数の上限を増やしてください~";
            DisplayTextPanel.CreateBaseFishText.text = "蝶を生み出すには、蝶の卵を生産してください";
            DisplayTextPanel.ViewSizeText.text = "蝶の数が多過ぎて混乱していますか？スクリーンサイズを調節してみましょう";

            // 클라우드
            Option_Menu.CloudSaveText.text = Picture_Menu.SaveText.text = "保存する";
            saveIngText = "保存中";
            Option_Menu.CloudLoadText.text = "読み込む";
            loadIngText = "読み込み中";
            Option_Menu.CloudNoticeText.text = Purchase_Menu.CloudNoticeText.text = "クラウドストレージを使って、データの損失を防ぎましょう（携帯電話を替える際に必要です）";

            DisplayTextPanel.FinalLevelText.text = "最終レベルに達しました。あらゆる種類の蝶で庭園を飾りましょう";
            Finish_Menu.Recommend_Text.text = "[ヒリング・アクア]もダウンロードしてください ~";


            // Sizes 28 and 29 go to the laboratory titles and the ad-item texts. ReviewAskText is
            // not resized, so if the Korean branch ran earlier, its size of 30 remains.
            Laboratory_Menu.FishCoin_Double.TitleText.fontSize = 28;
            Laboratory_Menu.FishCoin_Double.ContentText.fontSize = 28;

            Laboratory_Menu.FishCoin_Reward.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Reward.ContentText.fontSize = 28;

            Laboratory_Menu.Fish_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Max.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Min.TitleText.fontSize = 29;

        } else if (systemLanguage == SystemLanguage.German) {

            // German branch. Its strings run longer, so besides the laboratory titles it also
            // shrinks the free buttons, the review confirm button, both cloud notices and the
            // cloud save and load captions.
            Laboratory_Menu.FishCoin_Double.TitleText.text = "Schmetterling Münze zwei Mal (5 Minuten)";
            Laboratory_Menu.FishCoin_Reward.TitleText.text = "Erhalte Münzen";
            Laboratory_Menu.FishCoin_Double.ContentText.text = Laboratory_Menu.FishCoin_Reward.ContentText.text = "Schau eine kurze Werbung an";
            Laboratory_Menu.FishCoin_Double.UpgradeBtnText.text = Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.text = "Kostenlos";

            Laboratory_Menu.Fish_MaxCount.TitleText.text = "Erhöhe die maximale Anzahl der gartenSchmetterlinge";
            Laboratory_Menu.FishCoin_Time.TitleText.text = "Reduziere die Zeit zum Erstellen von Schmetterlingmünzen";
            Laboratory_Menu.FishEgg_MaxCount.TitleText.text = "Erhöhe die maximale Anzahl von Schmetterlingeiern";
            Laboratory_Menu.FishEgg_Time.TitleText.text = "Reduziere die Zeit zur Produktion von Schmetterlingeiern";
            Laboratory_Menu.FishLevel_Max.TitleText.text = "Das höchste Level an geborenen Schmetterlingen";
            Laboratory_Menu.FishLevel_Min.TitleText.text = "Geborene Schmetterlinge Minimum Level";


            Purchase_Menu.AD_NO_Item_TitleText.text = "Entferne ganzseitige Werbung und Werbung unten";
            Purchase_Menu.AD_NO_Item.PurchaseBtnText.text = "Kauf";

            Boast_Menu.BoastText.text = Picture_Menu.BoastText.text = "Stolz";
            Boast_Menu.ClostText.text = Picture_Menu.CloseText.text = "Schließen";

            //  보상형 광고 
            Reward_Menu.CoinAskText.text = "Möchtest du eine kurze Werbung sehen und einen Bonus erhalten?";
            Reward_Menu.CoinRewardYesText.text = Finish_Menu.FinishYesText.text = "Ja";
            Reward_Menu.CoinRewardCloseText.text = Finish_Menu.FinishCloseText.text = "Nein";
            Reward_Menu.ReviewAskText.text = "Wir warten auf dein geschätztes Feedback ~";
            Reward_Menu.ReviewRewardYesText.text = "Bestätigen";
            // The quit question follows the reward captions directly. As in the other branches,
            // its yes and no share the strings set above.
            Finish_Menu.FinishAskText.text = "Bis du sicher, dass du abbrechen willst?";
            //  알림 메세지   
            DisplayTextPanel.FirstClickText.text = "Klick auf den gleichen Schmetterling, um einen neuen Schmetterling zu erstellen~";
            DisplayTextPanel.AquariumFishFullText.text = "Das garten ist voll. Bitte erhöhe die maximale Anzahl der Schmetterlinge ~";
            DisplayTextPanel.CreateBaseFishText.text = "Bitte erstelle Schmetterlingeier für die Geburt neuer Schmetterlinge ~";
            DisplayTextPanel.ViewSizeText.text = "Hast du viele Schmetterlinge und findest es kompliziert? Versuche deine Bildschirmgröße zu verändern ~";

            // 클라우드
            Option_Menu.CloudSaveText.text = Picture_Menu.SaveText.text = "Speichern";
            saveIngText = "Speichert.";
            Option_Menu.CloudLoadText.text = "Laden";
            loadIngText = "Lädt.";
            Option_Menu.CloudNoticeText.text = Purchase_Menu.CloudNoticeText.text = "Verhindere Datenverlust mit Cloud-Speicherung. (Erforderlich bei Mobiltelefon-Wechsel)";
        

            DisplayTextPanel.FinalLevelText.text = "Wir haben das letzte Level erreicht. Verwende jetzt alle möglichen Schmetterlingarten, um dein garten zu dekorieren ~";
            Finish_Menu.Recommend_Text.text = "Bitte lade auch das [HealingAqua] ~";

            // German sizes are 29 across the laboratory titles and both ad-item texts, the same
            // values the English fallback uses.
            Laboratory_Menu.FishCoin_Double.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Double.ContentText.fontSize = 29;

            Laboratory_Menu.FishCoin_Reward.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Reward.ContentText.fontSize = 29;

            Laboratory_Menu.Fish_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Max.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Min.TitleText.fontSize = 29;

            // The free-ad button captions drop to 20 here and in the Russian branch. No other
            // branch resizes them, so a later call to another language keeps the 20.
            Laboratory_Menu.FishCoin_Double.UpgradeBtnText.fontSize = 20;
            Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.fontSize = 20;

            // The chained assignment gives 30 to all three labels, because each assignment yields
            // the int it stored and passes it leftward.
            Reward_Menu.ReviewRewardYesText.fontSize = Option_Menu.CloudNoticeText.fontSize = Purchase_Menu.CloudNoticeText.fontSize = 30;
            // The cloud save and load captions get 25 here, against 20 in the French and Russian
            // branches.
            Option_Menu.CloudSaveText.fontSize = Option_Menu.CloudLoadText.fontSize = 25;

        }else if (systemLanguage == SystemLanguage.French) {

            // French branch. It follows the German label set and size pattern, except that the
            // free buttons are not resized and the cloud save and load captions get 20.
            Laboratory_Menu.FishCoin_Double.TitleText.text = "Deux fois les pièces (5 minutes)";
            Laboratory_Menu.FishCoin_Reward.TitleText.text = "Ontenir des pièces";
            Laboratory_Menu.FishCoin_Double.ContentText.text = Laboratory_Menu.FishCoin_Reward.ContentText.text = "Regardez une annonce simple";
            Laboratory_Menu.FishCoin_Double.UpgradeBtnText.text = Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.text = "Gratuit";

            Laboratory_Menu.Fish_MaxCount.TitleText.text = "Augmenter le nombre maximal de papillons d'jardin";
            Laboratory_Menu.FishCoin_Time.TitleText.text = "Réduire le temps de création de pièces de papillon";
            Laboratory_Menu.FishEgg_MaxCount.TitleText.text = "Augmenter le nombre maximal d'oeufs de papillon";
            Laboratory_Menu.FishEgg_Time.TitleText.text = "Réduire le temps de production des œufs de papillon";
            Laboratory_Menu.FishLevel_Max.TitleText.text = "Le plus haut niveau de papillons nés";
            Laboratory_Menu.FishLevel_Min.TitleText.text = "Niveaux minimaux nés au papillon";



            Purchase_Menu.AD_NO_Item_TitleText.text = "Supprimer l'annonce de page complète et l'annonce au bas";
            Purchase_Menu.AD_NO_Item.PurchaseBtnText.text = "Achat";

            Boast_Menu.BoastText.text = Picture_Menu.BoastText.text = "Offre";
            Boast_Menu.ClostText.text = Picture_Menu.CloseText.text = "Fermer";

            //  보상형 광고 
            Reward_Menu.CoinAskText.text = "Voulez-vous voir une annonce simple et recevoir un bonus ?";
            Reward_Menu.CoinRewardYesText.text = Finish_Menu.FinishYesText.text = "Oui";
            Reward_Menu.CoinRewardCloseText.text = Finish_Menu.FinishCloseText.text = "Non";
            Reward_Menu.ReviewAskText.text = "Nous attendons vos commentaires précieux ~";
            Reward_Menu.ReviewRewardYesText.text = "Confirmer";

            Finish_Menu.FinishAskText.text = "Êtes-vous sûr de vouloir quitter ?";
            //  알림 메세지   
            DisplayTextPanel.FirstClickText.text = "Cliquez sur le même papillon pour créer un nouveau papillon ~";
            DisplayTextPanel.AquariumFishFullText.text = "L'jardin est plein. Augmentez le nombre maximum de papillons ~";
            DisplayTextPanel.CreateBaseFishText.text = "Créez des œufs de papillon pour donner naissance à des papillons ~";
            DisplayTextPanel.ViewSizeText.text = "Avez-vous beaucoup de papillons et cela semble compliqué ? Essayez d'ajuster votre taille d'écran ~";

            // 클라우드
            Option_Menu.CloudSaveText.text = Picture_Menu.SaveText.text = "Enregistrer";
            saveIngText = "Enregistrement";
            Option_Menu.CloudLoadText.text = "Charger";
            loadIngText = "Chargement.";
            Option_Menu.CloudNoticeText.text = Purchase_Menu.CloudNoticeText.text = "Éviter la perte de données avec le stockage en nuage. (Obligatoire pour un remplacement de téléphone portable)";

            DisplayTextPanel.FinalLevelText.text = "Nous avons atteint le niveau final. Maintenant, utilisez toutes sortes de papillons pour décorer votre propre jardin ~";
            Finish_Menu.Recommend_Text.text = "S'il vous plaît, téléchargez aussi [HealingAqua] ~";

            Laboratory_Menu.FishCoin_Double.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Double.ContentText.fontSize = 29;

            Laboratory_Menu.FishCoin_Reward.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Reward.ContentText.fontSize = 29;

            Laboratory_Menu.Fish_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Max.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Min.TitleText.fontSize = 29;

            // The same three-label chain as the German branch, again at 30.
            Reward_Menu.ReviewRewardYesText.fontSize = Option_Menu.CloudNoticeText.fontSize = Purchase_Menu.CloudNoticeText.fontSize = 30;
            Option_Menu.CloudSaveText.fontSize = Option_Menu.CloudLoadText.fontSize = 20;

        } else if (systemLanguage == SystemLanguage.Russian) {

            // Russian branch. Font sizes vary per label, with 27 for the two level titles. It is
            // the only branch that resizes the Picture_Menu and Boast_Menu captions.
            Laboratory_Menu.FishCoin_Double.TitleText.text = "Получите монету дважды (5 минут)";
            Laboratory_Menu.FishCoin_Reward.TitleText.text = "Зарабатывайте монеты";
            Laboratory_Menu.FishCoin_Double.ContentText.text = Laboratory_Menu.FishCoin_Reward.ContentText.text = "Посмотреть простую рекламу";
            Laboratory_Menu.FishCoin_Double.UpgradeBtnText.text = Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.text = "Бесплатно";

            Laboratory_Menu.Fish_MaxCount.TitleText.text = "Увеличьте максимальное количество бабочка ";
            Laboratory_Menu.FishCoin_Time.TitleText.text = "Сократить время создания бабочканых монет";
            Laboratory_Menu.FishEgg_MaxCount.TitleText.text = "Увеличить максимальное количество икринок";
            Laboratory_Menu.FishEgg_Time.TitleText.text = "Сократить время производства икринок";
            Laboratory_Menu.FishLevel_Max.TitleText.text = "Самый высокий уровень количества родившихся бабочка ";
            Laboratory_Menu.FishLevel_Min.TitleText.text = "Минимальный уровень количества родившихся бабочка ";

            Purchase_Menu.AD_NO_Item_TitleText.text = "Убрать полноэкранную рекламу и рекламу в нижней части экрана";
            Purchase_Menu.AD_NO_Item.PurchaseBtnText.text = "Купить";

            Boast_Menu.BoastText.text = Picture_Menu.BoastText.text = "Похвастаться";
            Boast_Menu.ClostText.text = Picture_Menu.CloseText.text = "Закрыть";

            // Наградные объявления
            Reward_Menu.CoinAskText.text = "Хотите просмотреть простую рекламу и получить бонус?";
            Reward_Menu.CoinRewardYesText.text = Finish_Menu.FinishYesText.text = "Да";
            Reward_Menu.CoinRewardCloseText.text = Finish_Menu.FinishCloseText.text = "Нет";
            Reward_Menu.ReviewAskText.text = "Ваш отзыв очень важен для нас ~";
            Reward_Menu.ReviewRewardYesText.text = "Подтвердить";

            Finish_Menu.FinishAskText.text = "Вы уверены, что хотите выйти?";

            // Сообщение уведомления   
            DisplayTextPanel.FirstClickText.text = "Нажмите на ту же бабочкаку, чтобы создать новую~";
            DisplayTextPanel.AquariumFishFullText.text = "цветникполон. Пожалуйста, увеличьте максимальное количество бабочка  ~";
            DisplayTextPanel.CreateBaseFishText.text = "Пожалуйста, создайте икринки, чтобы родились бабочкаки ~";
            DisplayTextPanel.ViewSizeText.text = "У вас много бабочка  и вы запутались? Попробуйте отрегулировать размер экрана ~";

            // 클라우드
            Option_Menu.CloudSaveText.text = Picture_Menu.SaveText.text = "Сохранить";
            saveIngText = "Сохранение.";
            Option_Menu.CloudLoadText.text = "Загрузить";
            loadIngText = "Загрузка.";
            Option_Menu.CloudNoticeText.text = Purchase_Menu.CloudNoticeText.text = "Предотвратите потерю данных при помощи облачного хранилища данных. (Требуется при замене мобильного телефона)";

            DisplayTextPanel.FinalLevelText.text = "Мы достигли последнего уровня. Теперь Вы можете использовать любые виды бабочка  для украшения собственного цветник ~";
            Finish_Menu.Recommend_Text.text = "Пожалуйста, загрузите также [Исцеляющая вода] ~";

            Laboratory_Menu.FishCoin_Double.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Double.ContentText.fontSize = 28;

            Laboratory_Menu.FishCoin_Reward.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Reward.ContentText.fontSize = 28;

            Laboratory_Menu.Fish_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_Time.TitleText.fontSize = 29;
            // The two level titles get 27, two points below the other laboratory titles at 29.
            Laboratory_Menu.FishLevel_Max.TitleText.fontSize = 27;
            Laboratory_Menu.FishLevel_Min.TitleText.fontSize = 27;

            Laboratory_Menu.FishCoin_Double.UpgradeBtnText.fontSize = 20;
            Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.fontSize = 20;

            // The three picture-menu captions all get 30 in one chained assignment.
            Picture_Menu.BoastText.fontSize = Picture_Menu.CloseText.fontSize = Picture_Menu.SaveText.fontSize = 30;
            Option_Menu.CloudSaveText.fontSize = Option_Menu.CloudLoadText.fontSize = 20;

            // Only the purchase-menu notice is resized here. Option_Menu.CloudNoticeText keeps its
            // current size, unlike in the German and French branches, which set both notices.
            Purchase_Menu.CloudNoticeText.fontSize = 30;
            Reward_Menu.ReviewRewardYesText.fontSize = 25;

            Boast_Menu.BoastText.fontSize = Boast_Menu.ClostText.fontSize = 28;

        }else if(systemLanguage == SystemLanguage.Chinese || systemLanguage == SystemLanguage.ChineseSimplified || systemLanguage == SystemLanguage.ChineseTraditional)
        {
            // Chinese branch, entered for Chinese, ChineseSimplified and ChineseTraditional alike,
            // so all three get the same strings. It sets no font sizes at all. Each label keeps
            // the size it already has: for example, 29 on the laboratory titles if German or
            // English ran earlier, or the scene value on a first call.
            Laboratory_Menu.FishCoin_Double.TitleText.text = "兩次蝴蝶硬幣（5分鐘）";
            Laboratory_Menu.FishCoin_Reward.TitleText.text = "得到硬幣";
            Laboratory_Menu.FishCoin_Double.ContentText.text = Laboratory_Menu.FishCoin_Reward.ContentText.text = "觀看一個簡單的廣告";
            Laboratory_Menu.FishCoin_Double.UpgradeBtnText.text = Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.text = "免費";

            Laboratory_Menu.Fish_MaxCount.TitleText.text = "增加庭园蝴蝶的最高數量";
            Laboratory_Menu.FishCoin_Time.TitleText.text = "減少創造蝴蝶硬幣的時間";
            Laboratory_Menu.FishEgg_MaxCount.TitleText.text = "增加蝴蝶卵的最高數量";
            Laboratory_Menu.FishEgg_Time.TitleText.text = "減少蝴蝶卵生產時間";
            Laboratory_Menu.FishLevel_Max.TitleText.text = "出生的蝴蝶最高的級別";
            Laboratory_Menu.FishLevel_Min.TitleText.text = "出生的蝴蝶最低的級別";

            Purchase_Menu.AD_NO_Item_TitleText.text = "移除全頁廣告和底部廣告";
            Purchase_Menu.AD_NO_Item.PurchaseBtnText.text = "購買";

            Boast_Menu.BoastText.text = Picture_Menu.BoastText.text = "誇耀";
            Boast_Menu.ClostText.text = Picture_Menu.CloseText.text = "關閉";

            //  보상형 광고 
            Reward_Menu.CoinAskText.text = "您想看一個簡單的廣告和得到獎分嗎？";
            Reward_Menu.CoinRewardYesText.text = Finish_Menu.FinishYesText.text = "是";
            Reward_Menu.CoinRewardCloseText.text = Finish_Menu.FinishCloseText.text = "否";
            // The confirm caption written on the next line is the one German, French and Russian
            // resize. Here its size is left as it is.
            Reward_Menu.ReviewAskText.text = "我們會等待您的寶貴意見〜";
            Reward_Menu.ReviewRewardYesText.text = "確認";

            Finish_Menu.FinishAskText.text = "您確定要退出？";
            //  알림 메세지   
            DisplayTextPanel.FirstClickText.text = "請按一下相同的蝴蝶以創造一條新蝴蝶〜";
            DisplayTextPanel.AquariumFishFullText.text = "庭园已滿。請增加蝴蝶的最高數量〜";
            DisplayTextPanel.CreateBaseFishText.text = "請創造蝴蝶卵以產生蝴蝶〜";
            DisplayTextPanel.ViewSizeText.text = "您有很多蝴蝶和感覺心情久久不能平靜？嘗試調整螢幕尺寸〜";

            // 클라우드
            Option_Menu.CloudSaveText.text = Picture_Menu.SaveText.text = "保存";
            saveIngText = "保存中。";
            Option_Menu.CloudLoadText.text = "載入";
            loadIngText = "正在載入中。";
            Option_Menu.CloudNoticeText.text = Purchase_Menu.CloudNoticeText.text = "以雲存儲防止資料丟失。（手機更換時所需）";

            DisplayTextPanel.FinalLevelText.text = "我們已達到了最終級別。現在，請使用各種蝴蝶裝飾您自己的庭园〜";
            // The \n puts the recommendation text on two lines in this language only.
            Finish_Menu.Recommend_Text.text = "還請下載\n[ 治愈系水族館 ]〜";


        }else {

            // Fallback branch for English and for every SystemLanguage value without its own
            // branch above.
            Laboratory_Menu.FishCoin_Double.TitleText.text = "Butterfly coin twice (5 minutes)";
            Laboratory_Menu.FishCoin_Reward.TitleText.text = "Get coins";
            Laboratory_Menu.FishCoin_Double.ContentText.text = Laboratory_Menu.FishCoin_Reward.ContentText.text = "Watch a simple ad";
            Laboratory_Menu.FishCoin_Double.UpgradeBtnText.text = Laboratory_Menu.FishCoin_Reward.UpgradeBtnText.text = "Free";


            Laboratory_Menu.Fish_MaxCount.TitleText.text = "Increase the maximum number of garden butterfly";
            Laboratory_Menu.FishCoin_Time.TitleText.text = "Reduce butterfly coin creation time";
            Laboratory_Menu.FishEgg_MaxCount.TitleText.text = "Increase the maximum number of butterfly eggs";
            Laboratory_Menu.FishEgg_Time.TitleText.text = "Reduce butterfly egg production time";
            Laboratory_Menu.FishLevel_Max.TitleText.text = "The highest level of butterfly born";
            Laboratory_Menu.FishLevel_Min.TitleText.text = "Butterfly born minimum level";

            Purchase_Menu.AD_NO_Item_TitleText.text = "Remove full-page ad and\u00A0bottom ad";
            Purchase_Menu.AD_NO_Item.PurchaseBtnText.text = "Purchase";

            Boast_Menu.BoastText.text = Picture_Menu.BoastText.text = "Boast"; 
            Boast_Menu.ClostText.text = Picture_Menu.CloseText.text = "Close";

            // Reward ad
            Reward_Menu.CoinAskText.text = "Would you like to see a simple ad and receive a bonus?";
            Reward_Menu.CoinRewardYesText.text = Finish_Menu.FinishYesText.text = "Yes";
            Reward_Menu.CoinRewardCloseText.text = Finish_Menu.FinishCloseText.text = "No";
            Reward_Menu.ReviewAskText.text = "We will wait for your valued feedback ~";
            Reward_Menu.ReviewRewardYesText.text = "Confirm";

            // The English quit question. Like the other branches, it relies on the yes and no
            // captions set with the reward prompt.
            Finish_Menu.FinishAskText.text = "Are you sure you want to quit?";
            // Notification message   
            DisplayTextPanel.FirstClickText.text = "Click on the same butterfly to create a new butterfly~";
            DisplayTextPanel.AquariumFishFullText.text = "The garden is full. Please increase the maximum number of butterfly ~";
            DisplayTextPanel.CreateBaseFishText.text = "Please create butterfly eggs to give birth to butterfly ~";
            DisplayTextPanel.ViewSizeText.text = "Do you have a lot of butterfly and feel complicated? Try adjusting your screen size ~";

            // Cloud
            Option_Menu.CloudSaveText.text = Picture_Menu.SaveText.text = "Save";
            saveIngText = "Saving.";
            Option_Menu.CloudLoadText.text = "Load";
            loadIngText = "Loading.";
            Option_Menu.CloudNoticeText.text = Purchase_Menu.CloudNoticeText.text = "Prevent data loss with cloud storage. (Required for cell phone replacement)";

            DisplayTextPanel.FinalLevelText.text = "We have reached the final level. Now, use all kinds of butterfly to decorate your own garden ~";
            Finish_Menu.Recommend_Text.text = "Please also download the [HealingAqua] ~";

            // Sets the laboratory sizes to 29. This also replaces the 28 and 27 values that a
            // previous Japanese or Russian call left on these labels. The free buttons and cloud
            // captions keep any sizes an earlier German, French or Russian call gave them.
            Laboratory_Menu.FishCoin_Double.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Double.ContentText.fontSize = 29;

            Laboratory_Menu.FishCoin_Reward.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Reward.ContentText.fontSize = 29;

            Laboratory_Menu.Fish_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishCoin_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_MaxCount.TitleText.fontSize = 29;
            Laboratory_Menu.FishEgg_Time.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Max.TitleText.fontSize = 29;
            Laboratory_Menu.FishLevel_Min.TitleText.fontSize = 29;


        }


        // Runs after whichever branch was taken, copying the just-written AD_NO_Item caption to
        // each entry of PurchaseItemList by index. An empty list makes this a no-op. The loop must
        // stay after the branches, or the entries would carry the previous language's caption.
        for (int i = 0; i < Purchase_Menu.PurchaseItemList.Count; i++) {
            Purchase_Menu.PurchaseItemList[i].PurchaseBtnText.text = Purchase_Menu.AD_NO_Item.PurchaseBtnText.text;
        }

        
    }




}
