/*
 * Switches the menus, shop, result screen and story between English and Simplified Chinese. It
 * does this by swapping sprites, fonts, font sizes and text, and by moving some setting labels
 * sideways. Start applies the language held in GlobalVariable.language, a click on this object
 * toggles it, and other scripts reach the same switch through the static _instance.
 * changeToEnglish and changeToChinese each record the choice in GlobalVariable and PlayerPrefs and
 * then call the per-screen helpers. Every two-slot array is indexed with 0 for English and 1 for
 * Chinese, so the slot order in the Inspector decides which image or font each language gets.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeLanguage : MonoBehaviour {
	/// <summary>
	/// Assigned in Start, so it stays null until this component's Start has run; the language
	/// chooser calls changeToChinese and changeToEnglish through it and depends on that having
	/// happened first.
	/// </summary>
	public static changeLanguage _instance;
	/// <summary>
	/// Renderer on this same GameObject, fetched in Start; it shows which language is active by
	/// taking slot 0 or 1 of languageSelsprite on every switch.
	/// </summary>
	private SpriteRenderer languageSelRender;
	/// <summary>
	/// These setting GameObjects have their sprite swapped through
	/// GetComponent&lt;SpriteRenderer&gt; and their local x moved in changeSetting, so each needs a
	/// SpriteRenderer on it.
	/// </summary>
	public GameObject languageText;
	public SpriteRenderer titleRender;
	public GameObject sensitivityText;
	public GameObject audioText;
	public SpriteRenderer audioSwitchRender;
	public GameObject privacyTextObj;
	public GameObject serviveTextObj;

	/// <summary>
	/// Rank, team and start-button renderers are switched directly in changeToEnglish and
	/// changeToChinese rather than through a helper.
	/// </summary>
	public SpriteRenderer ranklayer_rankRender;
	public SpriteRenderer teamRender;
	public SpriteRenderer mainstartRender;

	/// <summary>
	/// Result-screen renderers, switched together by changeSettleLayer.
	/// </summary>
	public SpriteRenderer scoreRender;
	public SpriteRenderer bestscoreRender;
	public SpriteRenderer settlerankRender;

	/// <summary>
	/// Shop renderers, switched by changeShop; confirmSprite also feeds buyAnimationConfirmRender,
	/// so both confirm buttons follow the same pair of images.
	/// </summary>
	public SpriteRenderer confirmRender;
	public SpriteRenderer shopTitleRender;
	public SpriteRenderer roleRender;
	public SpriteRenderer propsshopRender;
	/// <summary>
	/// Shop item labels: the language methods set their font, and changeShopToEnglish or
	/// changeShopToChinese fills their text and size from the currently selected item.
	/// </summary>
	public Text goodsNameText;
	public Text IntroductionText;

	//----story
	public Text text1;
	public Text text2;
	public Text text3;
	public Text text4;
	public Text text5;
	public Text text6;
	public Text text7;
	public Text text8;
	public Text text9;
	public Text text10;
	public Text text11;
	public Text text12;
	public Text text13;
	public Text text14;
	public Text text15;

	/// <summary>
	/// Uses confirmSprite rather than an array of its own, so it matches confirmRender after every
	/// switch.
	/// </summary>
	public SpriteRenderer buyAnimationConfirmRender;
	/// <summary>
	/// This class changes only the font of these two texts, never their content or size.
	/// </summary>
	public Text nameText;
	public Text thingsText;


	/// <summary>
	/// Each array holds the English asset in slot 0 and the Chinese one in slot 1; an empty slot
	/// leaves its renderer showing nothing after a switch to that language.
	/// </summary>
	public Sprite[] languageSelsprite = new Sprite[2];
	public Sprite[] languageTextSprite = new Sprite[2];//设置函里，语言按钮
	public Sprite[] titleSprite = new Sprite[2];
	public Sprite[] sensitivityTextSprite = new Sprite[2];
	public Sprite[] audioTextSprite = new Sprite[2];
	public Sprite[] audioSwitchSprite = new Sprite[4]; //设置函里，音效开关按钮 0是英文开，1是英文关，2是中文开，3是中文关
	public Sprite[] privacySprite = new Sprite[2];
	public Sprite[] serviveSprite = new Sprite[2];

	public Sprite[] ranklayer_rankSprite = new Sprite[2];
	public Sprite[] teamSprite = new Sprite[2];
	public Sprite[] mainstartSprite = new Sprite[2];
	public Sprite[] scoreSprite = new Sprite[2];

	public Sprite[] bestscoreSprite = new Sprite[2];
	public Sprite[] settlerankSprite = new Sprite[2];
	public Sprite[] confirmSprite = new Sprite[2];
	public Sprite[] shopTitleSprite = new Sprite[2];
	public Sprite[] roleSprite = new Sprite[2];
	public Sprite[] propsshopSprite = new Sprite[2];
	/// <summary>
	/// font[0] goes with English text and font[1] with Chinese text, across the shop labels, the
	/// story texts and nameText and thingsText.
	/// </summary>
	public Font[] font = new Font[2];//换字体

	/// <summary>
	/// Applies the stored language when the scene starts; if GlobalVariable.language matches
	/// neither constant, nothing is changed and the scene keeps the look it was built with.
	/// </summary>
	private void Start () {
		_instance = this;
		languageSelRender = GetComponent<SpriteRenderer>();
		if (GlobalVariable.language == languagetype.english) {
			changeToEnglish();
		}else if (GlobalVariable.language == languagetype.simplified_Chinese) {
			changeToChinese();
		}
	}
	/// <summary>
	/// Unity calls this for a click on this object's collider; each click flips to the other
	/// language, so two clicks return to where it began.
	/// </summary>
	private void OnMouseDown() {
		if (GlobalVariable.language == languagetype.english) {
			changeToChinese();
		}else if (GlobalVariable.language == languagetype.simplified_Chinese) {
			changeToEnglish();
		}
	}
	
	/// <summary>
	/// Updates GlobalVariable first and stores the same int constant under the PlayerPrefs key
	/// "Language", then redraws each screen, so any script reading either value afterwards sees
	/// English.
	/// </summary>
	public void changeToEnglish() {
		languageSelRender.sprite = languageSelsprite[0];
		GlobalVariable.language = languagetype.english;
		PlayerPrefs.SetInt("Language",languagetype.english);

		// Each helper takes the same constant and runs only its English branch.
		changeSetting(languagetype.english);
		changeSettleLayer(languagetype.english);
		changeShop(languagetype.english);

		ranklayer_rankRender.sprite = ranklayer_rankSprite[0];
		teamRender.sprite = teamSprite[0];
		mainstartRender.sprite = mainstartSprite[0];

		// The font is set here, before changeShopToEnglish changes the text and size of these two
		// labels.
		goodsNameText.font = font[0];
		IntroductionText.font = font[0];


		// Refills the shop labels for the item that is currently selected, then the fifteen story
		// texts.
		changeShopToEnglish();
		changeStoryToEnglish();

		nameText.font = font[0];
		thingsText.font = font[0];

		buyAnimationConfirmRender.sprite = confirmSprite[0];

	}
	/// <summary>
	/// Mirrors changeToEnglish with slot 1 everywhere; an element switched in only one of the two
	/// methods would keep the other language's look after switching back.
	/// </summary>
	public void changeToChinese() {
		languageSelRender.sprite = languageSelsprite[1];
		GlobalVariable.language = languagetype.simplified_Chinese;
		PlayerPrefs.SetInt("Language",languagetype.simplified_Chinese);

		changeSetting(languagetype.simplified_Chinese);
		changeSettleLayer(languagetype.simplified_Chinese);
		changeShop(languagetype.simplified_Chinese);

		ranklayer_rankRender.sprite = ranklayer_rankSprite[1];
		teamRender.sprite = teamSprite[1];
		mainstartRender.sprite = mainstartSprite[1];

		goodsNameText.font = font[1];
		IntroductionText.font = font[1];

		changeShopToChinese();
		changeStoryToChinese();

		nameText.font = font[1];
		thingsText.font = font[1];

		buyAnimationConfirmRender.sprite = confirmSprite[1];

	}


	//------shop
	private void changeShop(int type) {
		// type is compared with the languagetype constants; any other value matches neither branch
		// and leaves the shop renderers unchanged.
		if (type == languagetype.english) {
			confirmRender.sprite = confirmSprite[0];
			shopTitleRender.sprite = shopTitleSprite[0];
			roleRender.sprite = roleSprite[0];
			propsshopRender.sprite = propsshopSprite[0];
		}else if (type == languagetype.simplified_Chinese) {
			confirmRender.sprite = confirmSprite[1];
			shopTitleRender.sprite = shopTitleSprite[1];
			roleRender.sprite = roleSprite[1];
			propsshopRender.sprite = propsshopSprite[1];
		}
	}
	private void changeSettleLayer(int type) {
		// Same two-way choice as changeShop, applied to the score, best-score and rank images.
		if (type == languagetype.english) {
			scoreRender.sprite = scoreSprite[0];
			bestscoreRender.sprite = bestscoreSprite[0];
			settlerankRender.sprite = settlerankSprite[0];
		}else if (type == languagetype.simplified_Chinese) {
			scoreRender.sprite = scoreSprite[1];
			bestscoreRender.sprite = bestscoreSprite[1];
			settlerankRender.sprite = settlerankSprite[1];
		}
	}
	/// <summary>
	/// Swaps each settings image and places its label at a fixed local x for that language; for
	/// example, the sensitivity label sits at x 0.2 in English and at -0.27 in Chinese.
	/// </summary>
	private void changeSetting(int type) {
		if (type == languagetype.english) {
			titleRender.sprite = titleSprite[0];
			// Only x is replaced; y and z are copied from the current localPosition, so the
			// vertical layout set in the scene is kept.
			sensitivityText.transform.localPosition = new Vector3(0.2f,sensitivityText.transform.localPosition.y,sensitivityText.transform.localPosition.z);
			sensitivityText.GetComponent<SpriteRenderer>().sprite = sensitivityTextSprite[0];
			audioText.transform.localPosition = new Vector3(0.0f,audioText.transform.localPosition.y,audioText.transform.localPosition.z);
			audioText.GetComponent<SpriteRenderer>().sprite = audioTextSprite[0];
			// "audio" 0 means on and 1 means off, with on as the default when nothing is saved.
			// Any other stored value leaves the switch image unchanged.
			if (PlayerPrefs.GetInt("audio",0) == 1) {
				audioSwitchRender.sprite = audioSwitchSprite[1];
			}else if (PlayerPrefs.GetInt("audio",0) == 0) {
				audioSwitchRender.sprite = audioSwitchSprite[0];
			}
			languageText.transform.localPosition = new Vector3(0f,languageText.transform.localPosition.y,languageText.transform.localPosition.z);
			languageText.GetComponent<SpriteRenderer>().sprite = languageTextSprite[0];
			privacyTextObj.transform.localPosition = new Vector3(-1.52f,privacyTextObj.transform.localPosition.y,privacyTextObj.transform.localPosition.z);
			privacyTextObj.GetComponent<SpriteRenderer>().sprite = privacySprite[0];
			serviveTextObj.transform.localPosition = new Vector3(0.92f,serviveTextObj.transform.localPosition.y,serviveTextObj.transform.localPosition.z);
			serviveTextObj.GetComponent<SpriteRenderer>().sprite = serviveSprite[0];
		}else if (type == languagetype.simplified_Chinese) {
			titleRender.sprite = titleSprite[1];
			sensitivityText.transform.localPosition = new Vector3(-0.27f,sensitivityText.transform.localPosition.y,sensitivityText.transform.localPosition.z);
			sensitivityText.GetComponent<SpriteRenderer>().sprite = sensitivityTextSprite[1];
			audioText.transform.localPosition = new Vector3(-0.18f,audioText.transform.localPosition.y,audioText.transform.localPosition.z);
			audioText.GetComponent<SpriteRenderer>().sprite = audioTextSprite[1];
			// Same rule as the English branch, but uses slot 3 when the stored value is 1 and slot
			// 2 when it is 0.
			if (PlayerPrefs.GetInt("audio",0) == 1) {
				audioSwitchRender.sprite = audioSwitchSprite[3];
			}else if (PlayerPrefs.GetInt("audio",0) == 0) {
				audioSwitchRender.sprite = audioSwitchSprite[2];
			}
			// The Chinese x values sit left of the English ones, for example -0.51 against 0 for
			// the language label and -1.7 against -1.52 for the privacy label.
			languageText.transform.localPosition = new Vector3(-0.51f,languageText.transform.localPosition.y,languageText.transform.localPosition.z);
			languageText.GetComponent<SpriteRenderer>().sprite = languageTextSprite[1];
			privacyTextObj.transform.localPosition = new Vector3(-1.7f,privacyTextObj.transform.localPosition.y,privacyTextObj.transform.localPosition.z);
			privacyTextObj.GetComponent<SpriteRenderer>().sprite = privacySprite[1];
			serviveTextObj.transform.localPosition = new Vector3(0.7f,serviveTextObj.transform.localPosition.y,serviveTextObj.transform.localPosition.z);
			serviveTextObj.GetComponent<SpriteRenderer>().sprite = serviveSprite[1];
		}

	}

	//---story
	private void changeStoryToEnglish() {
		// Sets font, size and text for each of the fifteen story texts; text12, the longest
		// passage, gets the smallest size (45), and text8 to text10 grow from 60 through 90 to
		// 117.
		text1.font = font[0];
		text2.font = font[0];
		text3.font = font[0];
		text4.font = font[0];
		text5.font = font[0];
		text6.font = font[0];
		text7.font = font[0];
		text8.font = font[0];
		text9.font = font[0];
		text10.font = font[0];
		text11.font = font[0];
		text12.font = font[0];
		text13.font = font[0];
		text14.font = font[0];
		text15.font = font[0];
		text1.fontSize = 60;
		text2.fontSize = 60;
		text3.fontSize = 60;
		text4.fontSize = 60;
		text5.fontSize = 60;
		text6.fontSize = 60;
		text7.fontSize = 60;
		text8.fontSize = 60;
		text9.fontSize = 90;
		text10.fontSize = 117;
		text11.fontSize = 60;
		text12.fontSize = 45;
		text13.fontSize = 60;
		text14.fontSize = 60;
		text15.fontSize = 55;
		// "\n" breaks lines inside each Text, and the escaped quotes make the English lines show
		// quotation marks, which the Chinese lines do not use.
		text1.text = "\"I'm \nAnna.\nAnna Gries.\"";
		text2.text = "\"I had \nsomething \nto tell you.\nSomething about me.\"";
		text3.text = "\"It was my birthday.\"";
		text4.text = "\"Happy birthday to you,\nhappy birthday to you,\nhappy birthday to Anna.\"";
		text5.text = "\"A bear!\nDad!Mom! \nI love you.\"";
		text6.text = "\"Happy birthday.Anna.\nWe love you,\nour little girl.\"";
		text7.text = "\"What is the sound?\nIt is terrible.\"";
		text8.text = "BOOM!";
		text9.text = "BOOM!!";
		text10.text = "BOOM!!!";
		text11.text = "\"Anna!Belle!\nRUN!!JUST RUN!!!\"";
		text12.text = "\"AN,ANNA.\nListen to...me,\ndon't be afraid,\nsss...stay here.\nDon't go outside,keep\nkeep quiet.\nThey are coming...\nI love you ,\nmy girl.\"";
		text13.text = "\"I love you,my girl.\" ";
		text14.text = "\"My girl ,come with us,\nwe can help you.\"";
		text15.text = "\"The mid night is here,\nthe nightmare is coming.\"";
	}
	/// <summary>
	/// Chinese counterpart of changeStoryToEnglish: every font size here is 15 below its English
	/// value, for example 60 becomes 45, 117 becomes 102, and text12's 45 becomes 30.
	/// </summary>
	private void changeStoryToChinese() {
		text1.font = font[1];
		text2.font = font[1];
		text3.font = font[1];
		text4.font = font[1];
		text5.font = font[1];
		text6.font = font[1];
		text7.font = font[1];
		text8.font = font[1];
		text9.font = font[1];
		text10.font = font[1];
		text11.font = font[1];
		text12.font = font[1];
		text13.font = font[1];
		text14.font = font[1];
		text15.font = font[1];
		text1.fontSize = 45;
		text2.fontSize = 45;
		text3.fontSize = 45;
		text4.fontSize = 45;
		text5.fontSize = 45;
		text6.fontSize = 45;
		text7.fontSize = 45;
		text8.fontSize = 45;
		text9.fontSize = 75;
		text10.fontSize = 102;
		text11.fontSize = 45;
		text12.fontSize = 30;
		text13.fontSize = 45;
		text14.fontSize = 45;
		text15.fontSize = 40;
		text1.text = "我是\n安娜，\n安娜.格丽斯。";
		text2.text = "我想\n跟你\n说一个故事，\n一个关于我的故事。";
		text3.text = "那天，是我的生日。";
		text4.text = "祝你生日快乐，\n祝你生日快乐，\n祝你生日快乐，安娜。";
		text5.text = "小熊！\n爸爸！妈妈！\n我爱你们。";
		text6.text = "祝你生日快乐，安娜。\n我们爱你，我们的女儿。";
		text7.text = "那是什么声音？听起来很可怕。";
		text8.text = "呯！";
		text9.text = "呯！！";
		text10.text = "呯！！！";
		text11.text = "安娜！贝尔！\n跑！快跑！";
		text12.text = "安……安娜\n好好听着我的话，\n别害怕，\n待待待在这里，\n别跑出去，别说话……\n他们要来……\n我爱你，我的女儿……";
		text13.text = "我爱你，我的女儿。";
		text14.text = "我的小女孩，跟我们一起走，\n我们能帮你。";
		text15.text = "午夜已到，噩梦将至。";
	}

	private void changeShopToEnglish() {
		// Base sizes are reset before the item check, so a smaller size set for a previous item
		// does not carry over; an item name that matches no branch keeps its old text but still
		// gets these sizes.
		goodsNameText.fontSize = 35;
		IntroductionText.fontSize = 32;

		// The item is chosen by the GameObject name of selectManager.selectNum, from ItemBG1 to
		// ItemBG24; the longest descriptions lower IntroductionText to 31 or 29.
		if (selectManager.selectNum.name == "ItemBG1") {
			goodsNameText.text = "Teddy Bear";
			IntroductionText.text = "A gift was from Anna's father,and it was the last thing of Anna.";
		}else if (selectManager.selectNum.name == "ItemBG2") {
			goodsNameText.text = "Toy Bunny";
			IntroductionText.text = "A gift was from Anna's monter,but it was burned in the burning house.(the time will start from 3s)";
		}else if (selectManager.selectNum.name == "ItemBG3") {
			goodsNameText.text = "Bow";
			IntroductionText.text = "The pink bow was a part of Anna's teddy bear,but it was missing.(the time will start from 7s)";
		}else if (selectManager.selectNum.name == "ItemBG4") {
			goodsNameText.text = "Princess Dress";
			IntroductionText.text = " On Anna's birthday,Anna was dressing the lovely dress.But,now.....(the time will start from 10s)";
		}else if (selectManager.selectNum.name == "ItemBG5") {
			goodsNameText.text = "Ice Cream";
			IntroductionText.text = "When the war was here,there was no ice cream again.(the time will start from 16s)";
		}else if (selectManager.selectNum.name == "ItemBG6") {
			goodsNameText.text = "Elephant Brooch";
			IntroductionText.text = "Anna's grandmother gave Anna this small brooch as her birth's gift.(the time will start from 20s)";
		}else if (selectManager.selectNum.name == "ItemBG7") {
			goodsNameText.text = "Butterfly";
			IntroductionText.text = "After the town was ruthlessly destroyed by war,no one can see it again.(the time will start from 25s,Little Star X200)";
		}else if (selectManager.selectNum.name == "ItemBG8") {
			goodsNameText.text = "Crown Bookmark";
			IntroductionText.fontSize = 32;
			IntroductionText.text = "It was from Anna's favourite story book,there was the gracious king in the story.(the time will start from 28s,Little Star X200 Attacker X1 Immortal X1)";
		}else if (selectManager.selectNum.name == "ItemBG9") {
			goodsNameText.text = "Anna's Umbrella";
			IntroductionText.fontSize = 31;
			IntroductionText.text = "It was the last thing from Anna's grandmother,Anna never see her grandmother again.(the time will start from 28s,Little Star X200 Guardian X1 Immortal X1)";
		}else if (selectManager.selectNum.name == "ItemBG10") {
			goodsNameText.text = "Moon Bookmark";
			IntroductionText.fontSize = 32;
			IntroductionText.text = "It was Anna's first bookmark from her best best best friend Nick.(the time will start from 28s, Little Star X200 Aureole X1 Immortal X1)";
		}else if (selectManager.selectNum.name == "ItemBG11") {
			goodsNameText.text = "Rocking Horse";
			IntroductionText.fontSize = 29;
			IntroductionText.text = "The rocking horse was made by Anna's father,and it was burned to the ground.(the time will start from 28s,Little Star X400 Thunder X1 Immortal X1 Attacker X1 Guardian X1 Aureole X1)";
		}else if (selectManager.selectNum.name == "ItemBG12") {
			goodsNameText.text = "Glass Dolphin";
			IntroductionText.fontSize = 29;
			IntroductionText.text = " A priest gave this little thing to little Anna.But,it was broken.(the time will start from 28s,Little Star X400 Thunder X1 Immortal X1 Attacker X1 Guardian X1 Aureole X1)";
		}else if (selectManager.selectNum.name == "ItemBG13") {
			goodsNameText.text = "Little Star";
			IntroductionText.text = "Unlocked some things to cope with dangers.(+50 Little Star)";
		}else if (selectManager.selectNum.name == "ItemBG14") {
			goodsNameText.text = "No-star";
			IntroductionText.text = "Actually it was one kind of dangers.";
		}else if (selectManager.selectNum.name == "ItemBG15") {
			goodsNameText.text = "Aureole";
			IntroductionText.text = "You could destroy some dangers in one direction.";
		}else if (selectManager.selectNum.name == "ItemBG16") {
			goodsNameText.text = "Star Sky";
			IntroductionText.text = "You could go into a space which only had Little Star and No-star.";
		}else if (selectManager.selectNum.name == "ItemBG17") {
			goodsNameText.text = "Attacker";
			IntroductionText.text = "You could destroy some dangers.";
		}else if (selectManager.selectNum.name == "ItemBG18") {
			goodsNameText.text = "Guardian";
			IntroductionText.text = "Be out of dangers for a few time.";
		}else if (selectManager.selectNum.name == "ItemBG19") {
			goodsNameText.text = "Immortal";
			IntroductionText.text = "Bring you back to life one time.";
		}else if (selectManager.selectNum.name == "ItemBG20") {
			goodsNameText.text = "Thunder";
			IntroductionText.text = "All the dangers would be destroyed.";
		}else if (selectManager.selectNum.name == "ItemBG21" || selectManager.selectNum.name == "ItemBG22" || selectManager.selectNum.name == "ItemBG23" || selectManager.selectNum.name == "ItemBG24") {
			goodsNameText.text = "";
			IntroductionText.text = "coming soon...";
			IntroductionText.fontSize = 40;
		}
	}
	
	private void changeShopToChinese() {
		// Same item mapping as the English version, with base sizes 30 and 27; long descriptions
		// drop IntroductionText to sizes between 24 and 27.
		goodsNameText.fontSize = 30;
		IntroductionText.fontSize = 27;
		if (selectManager.selectNum.name == "ItemBG1") {
			goodsNameText.text = "泰迪熊";
			IntroductionText.text = "来自父亲的最后一份礼物。";
		}else if (selectManager.selectNum.name == "ItemBG2") {
			goodsNameText.text = "玩具兔";
			IntroductionText.text = "母亲给的礼物，可惜在大火中烧毁。(时间从3S开始)";
		}else if (selectManager.selectNum.name == "ItemBG3") {
			goodsNameText.text = "蝴蝶结";
			IntroductionText.text = "这个遗失粉色蝴蝶结是安娜泰迪熊的其中一部。(时间从7S开始)";
		}else if (selectManager.selectNum.name == "ItemBG4") {
			goodsNameText.text = "公主裙";
			IntroductionText.text = "在安娜的生日会上，安娜就是穿着这条可爱的小裙子，但是，现在……(时间从10S开始)";
		}else if (selectManager.selectNum.name == "ItemBG5") {
			goodsNameText.text = "雪糕";
			IntroductionText.text = "战争爆发，再也看不到雪糕了。(时间从16S开始)";
		}else if (selectManager.selectNum.name == "ItemBG6") {
			goodsNameText.text = "大象胸针";
			IntroductionText.text = "这个小小的胸针，是来自祖母的安娜的出生礼物。(时间从20S开始)";
		}else if (selectManager.selectNum.name == "ItemBG7") {
			goodsNameText.text = "蝴蝶";
			IntroductionText.text = "自从小镇被战火严重摧毁之后，没人能再看到蝴蝶了。(时间从25S开始，星之小球X200)";
		}else if (selectManager.selectNum.name == "ItemBG8") {
			goodsNameText.text = "皇冠书签";
			IntroductionText.fontSize = 24;
			IntroductionText.text = "这个书签是来自安娜最喜欢一本故事书，喔，对，书中有一位仁慈的国王。(时间从28S开始，星之小球X200，熊之力量X1，永垂不朽X1)";
		}else if (selectManager.selectNum.name == "ItemBG9") {
			goodsNameText.text = "安娜的雨伞";
			IntroductionText.fontSize = 26;
			IntroductionText.text = "这是逝世的祖母的给安娜最后礼物，而安娜再也没见过祖母了。(时间从28秒开始，星之小球X200，神之守护X1，永垂不朽X1)";
		}else if (selectManager.selectNum.name == "ItemBG10") {
			goodsNameText.text = "月亮书签";
			IntroductionText.fontSize = 27;
			IntroductionText.text = "安娜从她最好最好最好的朋友尼克那里得到她的第一个书签。(时间从28秒开始，星之小球X200，八分光轮X1，永垂不朽X1)";
		}else if (selectManager.selectNum.name == "ItemBG11") {
			goodsNameText.text = "摇摆木马";
			IntroductionText.fontSize = 24;
			IntroductionText.text = "父亲做的摇摆木马在大火中烧成灰烬。(时间从28S开始，星之小球X400,雷神之怒X1,永垂不朽X1,熊之力量X1,神之守护X1,八分光轮X1)";
		}else if (selectManager.selectNum.name == "ItemBG12") {
			goodsNameText.text = "玻璃海豚";
			IntroductionText.fontSize = 25;
			IntroductionText.text = "一位牧师给了小安娜的这个小小的东西，可惜，现在已经碎了。(时间从28S开始,星之小球X400,雷神之怒X1,永垂不朽X1,熊之力量X1,神之守护X1,八分光轮X1)";
		}else if (selectManager.selectNum.name == "ItemBG13") {
			goodsNameText.text = "星之小球";
			IntroductionText.text = "解锁一些能对抗危险的力量。(+50星之小球)";
		}else if (selectManager.selectNum.name == "ItemBG14") {
			goodsNameText.text = "无星小球";
			IntroductionText.text = "事实上，它是其中一种危险。";
		}else if (selectManager.selectNum.name == "ItemBG15") {
			goodsNameText.text = "八分光轮";
			IntroductionText.text = "能够消除其中一个方向的危险。";
		}else if (selectManager.selectNum.name == "ItemBG16") {
			goodsNameText.text = "奇迹星空";
			IntroductionText.text = "一个只有星之小球和无星小球的空间。";
		}else if (selectManager.selectNum.name == "ItemBG17") {
			goodsNameText.text = "熊之力量";
			IntroductionText.text = "能够消除一部分危险。";
		}else if (selectManager.selectNum.name == "ItemBG18") {
			goodsNameText.text = "神之守护";
			IntroductionText.text = "能够保护你一段时间。";
		}else if (selectManager.selectNum.name == "ItemBG19") {
			goodsNameText.text = "永垂不朽";
			IntroductionText.text = "原地复活。";
		}else if (selectManager.selectNum.name == "ItemBG20") {
			goodsNameText.text = "雷神之怒";
			IntroductionText.text = "全部危险全部消失。";
		}else if (selectManager.selectNum.name == "ItemBG21" || selectManager.selectNum.name == "ItemBG22" || selectManager.selectNum.name == "ItemBG23" || selectManager.selectNum.name == "ItemBG24") {
			// The placeholder line uses size 30 here, against 40 in English.
			goodsNameText.text = "";
			IntroductionText.text = "制作中...";
			IntroductionText.fontSize = 30;
		}
	}
}
