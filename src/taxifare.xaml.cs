/*
 * Runs a taxi fare lookup page: the user picks a start place, the page loads that start's
 * destinations and flat fares, and a button shows the fare for the chosen destination as a dollar
 * string. The "page" query value from navigation picks which pivot item opens. The constructor
 * registers every start name as a key of faretable, with each key mapped to the one shared tmp
 * dictionary, and lists those names in the start picker. Changing the start clears and refills tmp
 * from a switch on the start name, then rebuilds the destination picker from it. The fare button
 * reads faretable[start][dest], which always resolves to tmp, so a start must be selected before a
 * fare can be looked up.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

using System.Collections.ObjectModel;

namespace hktaxihub
{
    public partial class taxifare : PhoneApplicationPage
    {
        /// <summary>
        /// Runs on each navigation to the page and opens the pivot item named by the query string,
        /// so different entry links can land on different pivot items.
        /// </summary>
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // The "page" key must be present in the query string and must parse as an integer. If
            // the key is missing, the QueryString indexer throws KeyNotFoundException, and if the
            // text is not numeric, Convert.ToInt32 throws FormatException. An out-of-range index
            // is passed straight to the pivot control without any check here.
            farePivot.SelectedIndex = Convert.ToInt32(
                NavigationContext.QueryString["page"]
                );
            base.OnNavigatedTo(e);
        }

        /// <summary>
        /// faretable 所儲存之來源價格表
        /// </summary>
        public Dictionary<string, Dictionary<string, int>> faretable =
            new Dictionary<string, Dictionary<string, int>>();

        /// <summary>
        /// faretable 之次詞典
        /// </summary>
        public Dictionary<string, int> tmp = new Dictionary<string, int>();

        /// <summary>
        /// 搜尋品上之寄託單元
        /// </summary>
        public Dictionary<string, int> placefiller = new Dictionary<string, int>();

        /// <summary>
        /// Holds one wrapper per start place name. The constructor fills it once and uses it as the
        /// start picker's DataContext, so it lists exactly the keys of faretable.
        /// </summary>
        public ObservableCollection<structmap> startPlaces = new ObservableCollection<structmap>();

        /// <summary>
        /// Wraps a single place name so that both pickers hold objects rather than bare strings.
        /// The handlers cast SelectedItem to this type and read s to get the name back for
        /// dictionary lookups.
        /// </summary>
        public class structmap
        {
            /// <summary>
            /// Stores the given name as it is, so any escaped prefix character or trailing space
            /// stays part of the name and therefore part of the later lookup key.
            /// </summary>
            public structmap(string s)
            {
                this.s = s;
            }
            public string s { get; set; }
        }

        /// <summary>
        /// Builds the start list once, when the page is constructed. The destination list is not
        /// built here; it appears only after startPicker_SelectionChanged fills tmp.
        /// </summary>
        public taxifare()
        {
            // Must come before the code below, because startPicker is created by the generated
            // InitializeComponent and would still be null if used earlier.
            InitializeComponent();

            #region 建立price Table上之根元素
            // Every start key is given the same tmp instance, not a dictionary of its own. A
            // lookup through any key therefore returns whatever destinations the most recent start
            // selection loaded, and editing tmp changes every row of faretable at once.
            faretable.Add("金鐘站", tmp);
            faretable.Add("遮打道", tmp);
            faretable.Add("港澳客輪碼頭", tmp);
            faretable.Add("山頂", tmp);
            faretable.Add("花園道山頂纜車站", tmp);
            faretable.Add("淺水灣", tmp);
            faretable.Add("灣仔港灣道", tmp);
            faretable.Add("百德新街", tmp);
            faretable.Add("九龍塘港鐵站", tmp);
            faretable.Add("坪石邨", tmp);
            faretable.Add("坪石公共運輸交匯處", tmp);
            faretable.Add("廣東道", tmp);
            faretable.Add("尖沙咀天星碼頭", tmp);
            faretable.Add("中港城", tmp);
            faretable.Add("紅磡港鐵站", tmp);
            faretable.Add("旺角東港鐵站", tmp);
            faretable.Add("機場", tmp);
            faretable.Add("香港迪士尼樂園", tmp);
            faretable.Add("梅窩", tmp);
            faretable.Add("貝澳", tmp);
            faretable.Add("昂坪纜車站", tmp);
            faretable.Add("大澳", tmp);
            faretable.Add("塘福", tmp);
            faretable.Add("東涌纜車站", tmp);
            faretable.Add("長沙", tmp);
            faretable.Add("上水站", tmp);
            faretable.Add("西貢親民街", tmp);
            faretable.Add("西貢福民路", tmp);
            faretable.Add("坑口港鐵站", tmp);
            faretable.Add("北潭涌", tmp);
            faretable.Add("大埔墟站", tmp);
            faretable.Add("荃灣站", tmp);
            faretable.Add("屯門碼頭", tmp);
            faretable.Add("屯門鄉事會路", tmp);
            // Dictionary.Add throws ArgumentException on a repeated key, so each start name here
            // must be unique. A new start also needs a case label with the identical string in
            // startPicker_SelectionChanged; without one, its destination list comes up empty.
            faretable.Add("落馬洲管制站", tmp);
            #endregion
            // Each key becomes one picker entry in the order the Dictionary enumerates its keys.
            // With only Adds and no removals this matches the insertion order above in practice,
            // although the Dictionary contract does not promise it.
            foreach (var s in faretable.Keys)
            {
                startPlaces.Add(new structmap(s));
            }
            // Gives the picker its start entries through its DataContext. The picker controls can
            // then read the structmap items.
            startPicker.DataContext = startPlaces;
        }

        /// <summary>
        /// Loads the fare list for the newly selected start and rebuilds the destination picker
        /// from it. This is the only place tmp gets filled, so the fare button only has data after
        /// this handler has run at least once.
        /// </summary>
        private void startPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clears any fare shown for the previous start, so that an old amount is never left
            // beside a new start.
            fareResultTxt.Text = "";

            // Clearing must come before the Adds below, for two reasons. Dictionary.Add throws on
            // a key already present, and many destination names repeat across starts. Without the
            // clear, the previous start's destinations would also stay in the list.
            tmp.Clear();

            #region  字畫產生
            // Casting a null SelectedItem gives null, and reading s from it then throws
            // NullReferenceException, so this handler needs a start to be selected. The switch
            // compares the whole string exactly, and a name with no matching case leaves tmp
            // empty.
            switch (((structmap)startPicker.SelectedItem).s)
            {
                #region 根之門位置

                // Each case adds destination-to-fare pairs, with fares as whole dollars. For
                // example, selecting this start loads twelve entries. The destination picker then
                // lists those twelve names, and choosing 山頂 later shows "$60". A destination name
                // may appear only once within a case, or Add throws.
                case "金鐘站":
                    #region  生產定義於記憶體上
                    tmp.Add("銅鑼灣購物區", 50);
                    tmp.Add("山頂", 60);
                    tmp.Add("海洋公園", 70);
                    tmp.Add("太古城中心", 70);
                    tmp.Add("瑪麗醫院", 70);
                    tmp.Add("紅磡港鐵站", 80);
                    tmp.Add("香港仔中心", 80);
                    tmp.Add("淺水灣", 90);
                    tmp.Add("中港城", 105);
                    tmp.Add("旺角購物區", 105);
                    tmp.Add("赤柱市集", 110);
                    tmp.Add("香港迪士尼樂園", 230);
                    #endregion
                    break;
                case "遮打道":
                    tmp.Add("銅鑼灣購物區", 50);
                    tmp.Add("海洋公園", 80);
                    tmp.Add("太古城中心", 80);
                    tmp.Add("數碼港", 80);
                    tmp.Add("紅磡港鐵站", 90);
                    tmp.Add("香港仔中心", 90);
                    tmp.Add("淺水灣", 95);
                    tmp.Add("中港城", 115);
                    tmp.Add("赤柱市集", 115);
                    tmp.Add("香港迪士尼樂園", 235);
                    break;
                case "港澳客輪碼頭":
                    tmp.Add("瑪麗醫院", 60);
                    tmp.Add("銅鑼灣購物區", 60);
                    tmp.Add("數碼港", 70);
                    tmp.Add("山頂", 70);
                    tmp.Add("東區醫院", 80);
                    tmp.Add("香港仔中心", 80);
                    tmp.Add("太古城中心", 85);
                    tmp.Add("紅磡港鐵站", 90);
                    tmp.Add("天星碼頭（尖沙咀）", 90);
                    tmp.Add("中港城", 90);
                    tmp.Add("旺角購物區", 90);
                    tmp.Add("淺水灣", 110);
                    tmp.Add("沙田馬場", 135);
                    tmp.Add("香港迪士尼樂園", 205);
                    tmp.Add("落馬洲（新田）", 265);
                    tmp.Add("機場", 270);
                    tmp.Add("落馬洲支線公共運輸交匯處", 290);
                    tmp.Add("深圳灣口岸", 305);
                    break;
                case "山頂":
                    tmp.Add("金鐘站", 60);
                    tmp.Add("中環站", 70);
                    tmp.Add("金紫荊廣場", 80);
                    tmp.Add("銅鑼灣購物區", 85);
                    tmp.Add("海洋公園", 85);
                    tmp.Add("淺水灣", 90);
                    tmp.Add("香港仔中心", 100);
                    tmp.Add("赤柱市集", 115);
                    tmp.Add("紅磡港鐵站", 120);
                    tmp.Add("中港城", 135);
                    tmp.Add("香港迪士尼樂園", 260);
                    break;
                case "花園道山頂纜車站":
                    tmp.Add("金鐘站", 20);
                    tmp.Add("中環", 30);
                    tmp.Add("灣仔", 30);
                    tmp.Add("上環", 35);
                    tmp.Add("銅鑼灣 / 跑馬地", 45);
                    tmp.Add("山頂", 55);
                    tmp.Add("香港仔 (海洋公園、珍寶海鮮舫)", 70);
                    tmp.Add("淺水灣", 85);
                    tmp.Add("赤柱市集", 110);
                    break;
                case "淺水灣":
                    tmp.Add("香港仔中心", 70);
                    tmp.Add("花園道山頂纜車站", 80);
                    tmp.Add("銅鑼灣購物區", 85);
                    tmp.Add("金鐘站", 90);
                    tmp.Add("山頂", 90);
                    tmp.Add("中環站", 95);
                    tmp.Add("天星碼頭 (中環)", 95);
                    tmp.Add("太古城中心", 100);

                    tmp.Add("香港迪士尼樂園", 270);
                    break;
                case "灣仔港灣道":
                    tmp.Add("紅磡港鐵站", 60);
                    tmp.Add("中港城", 70);
                    tmp.Add("天星碼頭（尖沙咀）", 70);
                    tmp.Add("旺角購物區", 70);
                    tmp.Add("沙田馬場", 135);
                    tmp.Add("香港迪士尼樂園", 190);
                    tmp.Add("落馬洲（新田）", 265);
                    tmp.Add("機場", 255);
                    tmp.Add("落馬洲支線公共運輸交匯處", 290);
                    tmp.Add("深圳灣口岸", 290);
                    break;
                case "百德新街":
                    tmp.Add("中環站", 50);
                    tmp.Add("太古城中心", 60);
                    tmp.Add("港澳客輪碼頭", 60);
                    tmp.Add("海洋公園", 70);
                    tmp.Add("香港仔中心", 70);
                    tmp.Add("東區醫院", 80);
                    tmp.Add("山頂", 85);
                    tmp.Add("淺水灣", 85);

                    tmp.Add("赤柱市集", 115);

                    // Fares within a case are not kept in ascending order; here 70 comes after
                    // 115. The destination picker follows this insertion order, not the price.
                    tmp.Add("紅磡港鐵站", 70);
                    tmp.Add("天星碼頭（尖沙咀）", 70);
                    tmp.Add("中港城", 80);
                    tmp.Add("旺角購物區", 80);
                    tmp.Add("沙田馬場", 135);
                    tmp.Add("香港迪士尼樂園", 220);
                    tmp.Add("落馬洲（新田）", 275);

                    tmp.Add("機場", 270);
                    tmp.Add("落馬洲支線公共運輸交匯處", 275);
                    tmp.Add("深圳灣口岸", 285);
                    break;
                case "九龍塘港鐵站":
                    // The escaped character at the start of this name is part of the key. The
                    // entry therefore differs from the same name written without it, and it is
                    // shown and matched with that character included.
                    tmp.Add("\uFEFF畢架山（義德道）", 25);
                    tmp.Add("廣播道", 25);
                    tmp.Add("九龍城", 25);
                    tmp.Add("旺角購物區", 35);
                    tmp.Add("中港城", 60);
                    tmp.Add("天星碼頭（尖沙咀）", 60);
                    tmp.Add("觀塘", 70);
                    tmp.Add("香港迪士尼樂園", 170);
                    tmp.Add("落馬洲（新田）", 220);
                    tmp.Add("機場", 230);
                    tmp.Add("落馬洲支線公共運輸交匯處", 240);
                    tmp.Add("深圳灣口岸 (港方口岸區)", 250);
                    break;
                case "坪石邨":
                    tmp.Add("\uFEFF九龍灣", 20);
                    tmp.Add("鑽石山", 30);
                    tmp.Add("九龍城／觀塘", 35);
                    tmp.Add("九龍塘港鐵站", 45);
                    tmp.Add("旺角", 60);
                    tmp.Add("深水埗／佐敦", 70);
                    tmp.Add("尖沙咀", 75);
                    tmp.Add("沙田港鐵站", 95);
                    tmp.Add("灣仔／銅鑼灣", 105);
                    tmp.Add("中環", 115);
                    tmp.Add("馬鞍山市中心", 120);
                    tmp.Add("北角／太古城", 135);
                    tmp.Add("香港迪士尼樂園", 170);
                    tmp.Add("機場", 240);
                    break;
                case "坪石公共運輸交匯處":
                    tmp.Add("\uFEFF順利邨", 25);
                    tmp.Add("飛鵝山", 30);
                    tmp.Add("井欄樹", 35);
                    tmp.Add("壁屋監獄", 40);
                    tmp.Add("聯合醫院", 45);
                    tmp.Add("香港科技大學／大埔仔", 60);
                    tmp.Add("南圍／坑口", 80);
                    tmp.Add("白沙灣／將軍澳醫院", 85);
                    tmp.Add("孟公屋／寶琳", 85);
                    tmp.Add("西貢碼頭", 95);

                    tmp.Add("相思灣", 110);
                    tmp.Add("清水灣泳灘", 110);

                    tmp.Add("布袋澳", 130);
                    tmp.Add("北潭涌迴旋處", 140);
                    tmp.Add("黃石碼頭", 180);
                    break;
                case "廣東道":
                    tmp.Add("\uFEFF尖沙咀東部", 20);
                    tmp.Add("紅磡港鐵站", 25);
                    tmp.Add("旺角購物區", 50);
                    tmp.Add("銅鑼灣購物區", 80);
                    tmp.Add("中環置地廣場", 95);
                    tmp.Add("港澳客輪碼頭", 100);

                    tmp.Add("山頂", 130);

                    tmp.Add("香港迪士尼樂園", 175);
                    tmp.Add("機場", 230);
                    tmp.Add("落馬洲支線公共運輸交匯處", 235);
                    tmp.Add("深圳灣口岸 (港方口岸區)", 245);
                    break;
                case "尖沙咀天星碼頭":
                    tmp.Add("\uFEFF尖沙咀東部", 20);
                    tmp.Add("紅磡港鐵站", 25);
                    tmp.Add("旺角購物區", 50);
                    tmp.Add("銅鑼灣購物區", 80);
                    tmp.Add("中環置地廣場", 95);

                    tmp.Add("港澳客輪碼頭", 100);

                    tmp.Add("山頂", 130);
                    tmp.Add("香港迪士尼樂園", 175);
                    tmp.Add("機場", 230);
                    tmp.Add("落馬洲支線公共運輸交匯處", 235);
                    tmp.Add("深圳灣口岸 (港方口岸區)", 245);
                    break;
                case "中港城":
                    tmp.Add("\uFEFF紅磡港鐵站", 35);
                    tmp.Add("旺角購物區", 35);
                    tmp.Add("銅鑼灣購物區", 90);
                    tmp.Add("港澳客輪碼頭", 100);
                    tmp.Add("中環置地廣場", 115);
                    tmp.Add("山頂", 135);
                    tmp.Add("香港迪士尼樂園", 165);
                    tmp.Add("機場", 225);
                    tmp.Add("落馬洲（新田）", 230);
                    tmp.Add("落馬洲支線公共運輸交匯處", 245);
                    tmp.Add("深圳灣口岸 (港方口岸區)", 245);
                    break;
                case "紅磡港鐵站":
                    tmp.Add("\uFEFF香港會議展覽中心", 60);
                    tmp.Add("銅鑼灣購物區", 70);
                    tmp.Add("金鐘港鐵站", 70);
                    tmp.Add("中環置地廣場", 80);
                    tmp.Add("海洋公園", 90);
                    tmp.Add("港澳客輪碼頭", 90);
                    tmp.Add("太古城中心", 95);
                    tmp.Add("山頂", 110);
                    tmp.Add("尖沙咀天星碼頭", 25);
                    tmp.Add("伊利沙伯醫院", 25);
                    tmp.Add("漁人碼頭", 25);
                    tmp.Add("中港城", 35);
                    tmp.Add("九龍城渡輪碼頭", 40);
                    tmp.Add("九龍港鐵站", 40);
                    tmp.Add("銅鑼灣", 65);
                    tmp.Add("灣仔", 70);
                    tmp.Add("北角", 85);
                    tmp.Add("中環", 90);
                    tmp.Add("東涌纜車站", 235);
                    tmp.Add("機場", 240);
                    tmp.Add("亞洲國際博覽館", 245);
                    tmp.Add("落馬洲支線公共運輸交匯處", 245);
                    tmp.Add("深圳灣口岸 (港方口岸區) 公共運輸交匯處", 260);
                    break;
                case "旺角東港鐵站":
                    tmp.Add("\uFEFF奧運站", 25);
                    tmp.Add("浸會醫院", 45);
                    tmp.Add("尖沙咀", 50);

                    tmp.Add("灣仔", 95);
                    tmp.Add("金鐘", 105);

                    tmp.Add("香港迪士尼樂園", 185);
                    tmp.Add("東涌纜車站", 220);
                    tmp.Add("落馬洲支線站公共運輸交匯處", 220);
                    tmp.Add("深圳灣口岸 (港方口岸區) 公共運輸交匯處", 240);
                    tmp.Add("機場", 240);

                    tmp.Add("亞洲國際博覽館", 245);

                    break;
                case "機場":
                    tmp.Add("\uFEFF銅鑼灣", 280);
                    tmp.Add("灣仔", 285);
                    tmp.Add("中環", 290);
                    tmp.Add("西區", 300);
                    tmp.Add("北角", 300);
                    tmp.Add("鰂魚涌", 310);
                    tmp.Add("香港仔", 315);
                    tmp.Add("淺水灣", 320);
                    tmp.Add("柴灣", 335);
                    tmp.Add("赤柱", 345);
                    tmp.Add("小西灣", 350);
                    // This case adds its entries in several runs, each ordered by fare, and the
                    // destination list keeps that grouping rather than one overall order by price.
                    tmp.Add("黃大仙", 215);
                    tmp.Add("長沙灣", 215);
                    tmp.Add("佐敦", 220);
                    tmp.Add("九龍塘", 225);
                    tmp.Add("紅磡港鐵站", 225);
                    tmp.Add("旺角", 225);
                    tmp.Add("油麻地", 230);
                    tmp.Add("尖沙咀東", 230);
                    tmp.Add("尖沙咀", 230);
                    tmp.Add("九龍灣", 225);
                    tmp.Add("觀塘", 265);
                    tmp.Add("鯉魚門", 275);
                    tmp.Add("\uFEFF青衣機鐵站", 170);
                    tmp.Add("深井", 180);
                    tmp.Add("荃灣港鐵站", 185);
                    tmp.Add("屯門市中心", 230);
                    tmp.Add("洪水橋", 245);
                    tmp.Add("元朗市中心", 250);
                    tmp.Add("天水圍市中心", 270);
                    tmp.Add("濕地公園", 275);
                    tmp.Add("落馬洲（新田）", 280);
                    tmp.Add("馬鞍山市中心", 285);
                    tmp.Add("落馬洲支線管制站", 285);
                    tmp.Add("深圳灣口岸 (港方口岸區)", 290);
                    tmp.Add("大埔墟港鐵站", 295);
                    tmp.Add("清水灣", 390);
                    tmp.Add("上水港鐵站", 310);
                    tmp.Add("西貢市中心", 330);
                    tmp.Add("粉嶺港鐵站", 325);
                    // This key again carries the escaped prefix partway through the case, which
                    // makes it a different key from a plain 亞洲國際博覽館. That is why it does not
                    // collide with other entries in this case, even though Add rejects duplicates.
                    tmp.Add("\uFEFF亞洲國際博覽館", 15);
                    tmp.Add("東涌港鐵站", 40);
                    tmp.Add("香港迪士尼樂園", 120);
                    tmp.Add("欣澳", 105);
                    tmp.Add("長沙", 105);
                    tmp.Add("梅窩", 130);
                    tmp.Add("昂坪（寶蓮寺）", 180);
                    tmp.Add("大澳", 190);
                    break;
                case "香港迪士尼樂園":
                    tmp.Add("\uFEFF銅鑼灣", 230);
                    tmp.Add("灣仔", 235);
                    tmp.Add("中環", 240);
                    tmp.Add("北角", 250);
                    tmp.Add("西區", 255);
                    tmp.Add("鰂魚涌", 260);
                    tmp.Add("香港仔", 265);
                    tmp.Add("淺水灣", 270);
                    tmp.Add("柴灣", 285);
                    tmp.Add("赤柱", 295);
                    tmp.Add("小西灣", 300);
                    tmp.Add("黃大仙", 165);
                    tmp.Add("長沙灣", 165);
                    tmp.Add("佐敦", 170);
                    tmp.Add("紅磡港鐵站", 175);
                    tmp.Add("九龍塘", 175);
                    tmp.Add("旺角", 175);
                    tmp.Add("尖沙咀 / 尖沙咀東", 180);
                    tmp.Add("油麻地", 180);
                    tmp.Add("九龍灣", 205);
                    tmp.Add("觀塘", 215);
                    tmp.Add("鯉魚門", 225);
                    tmp.Add("\uFEFF青衣機鐵站", 120);
                    tmp.Add("深井", 130);
                    tmp.Add("荃灣港鐵站", 140);
                    tmp.Add("屯門市中心", 175);
                    tmp.Add("洪水橋", 195);
                    tmp.Add("元朗市中心/錦田", 200);
                    tmp.Add("天水圍市中心", 225);
                    tmp.Add("濕地公園", 225);
                    tmp.Add("落馬洲（新田）", 230);
                    tmp.Add("馬鞍山市中心", 235);
                    tmp.Add("落馬洲支線公共運輸交匯處", 235);
                    tmp.Add("深圳灣口岸(港方口岸區)", 240);
                    tmp.Add("大埔墟港鐵站", 245);
                    tmp.Add("清水灣", 340);
                    tmp.Add("上水港鐵站", 260);
                    tmp.Add("西貢市中心", 280);
                    tmp.Add("粉嶺港鐵站", 275);
                    tmp.Add("\uFEFF欣澳", 25);
                    tmp.Add("東涌港鐵站", 75);
                    tmp.Add("機場", 115);
                    tmp.Add("亞洲國際博覽館", 120);
                    tmp.Add("長沙", 155);
                    tmp.Add("梅窩", 165);
                    tmp.Add("昂坪 (寶蓮寺)", 215);
                    tmp.Add("大澳", 225);
                    break;
                case "梅窩":
                    tmp.Add("貝澳", 40);
                    tmp.Add("\uFEFF長沙", 65);
                    tmp.Add("塘福", 75);
                    tmp.Add("水口", 90);
                    tmp.Add("東涌/東涌纜車站", 105);
                    tmp.Add("石壁", 115);
                    // A combined label such as this is one single key with one fare. It is not
                    // split into two destinations, so both places share the amount shown.
                    tmp.Add("機場/ 亞洲國際博覽館", 130);
                    tmp.Add("寶蓮寺/ 昂坪纜車站", 140);
                    tmp.Add("大澳", 150);
                    tmp.Add("香港迪士尼樂園", 185);
                    break;
                case "貝澳":
                    tmp.Add("\uFEFF長沙", 30);
                    tmp.Add("梅窩", 40);
                    tmp.Add("塘福", 50);
                    tmp.Add("東涌/東涌纜車站", 75);
                    tmp.Add("寶蓮寺/ 昂坪纜車站", 115);
                    tmp.Add("大澳", 125);

                    tmp.Add("機場/ 亞洲國際博覽館", 125);

                    tmp.Add("香港迪士尼樂園", 175);
                    break;
                case "昂坪纜車站":
                    tmp.Add("\uFEFF石壁", 40);
                    tmp.Add("大澳", 55);
                    tmp.Add("塘福", 70);
                    tmp.Add("長沙", 85);
                    tmp.Add("貝澳", 115);

                    tmp.Add("梅窩", 140);
                    tmp.Add("東涌/ 東涌纜車站", 155);

                    tmp.Add("機場/ 亞洲國際博覽館", 180);

                    tmp.Add("香港迪士尼樂園", 225);
                    break;
                case "大澳":
                    tmp.Add("\uFEFF寶蓮寺/ 昂平纜車站", 55);
                    tmp.Add("塘福", 85);
                    tmp.Add("長沙", 95);
                    tmp.Add("貝澳", 125);
                    tmp.Add("梅窩", 150);
                    tmp.Add("東涌/ 東涌纜車站", 170);
                    tmp.Add("機場/ 亞洲國際博覽館", 190);
                    tmp.Add("香港迪士尼樂園", 240);
                    break;
                case "塘福":
                    tmp.Add("\uFEFF長沙", 15);
                    tmp.Add("貝澳", 50);
                    tmp.Add("寶蓮寺/ 昂坪纜車站", 70);
                    tmp.Add("梅窩", 75);
                    tmp.Add("大澳", 85);
                    tmp.Add("東涌/ 東涌纜車站", 95);
                    tmp.Add("機場/ 亞洲國際博覽館", 125);
                    tmp.Add("香港迪士尼樂園", 175);
                    break;
                case "東涌纜車站":
                    tmp.Add("\uFEFF機場/ 亞洲國際博覽館", 40);
                    tmp.Add("長沙", 75);
                    tmp.Add("貝澳", 75);
                    tmp.Add("香港迪士尼樂園", 80);
                    tmp.Add("塘福", 95);
                    tmp.Add("梅窩", 105);
                    tmp.Add("石壁", 130);
                    tmp.Add("寶蓮寺/ 昂坪纜車站", 155);
                    tmp.Add("大澳", 170);
                    tmp.Add("青衣機鐵站", 165);
                    tmp.Add("旺角", 215);
                    tmp.Add("尖沙咀", 225);
                    tmp.Add("屯門市中心", 230);
                    tmp.Add("沙田港鐵站", 235);
                    tmp.Add("觀塘", 250);
                    tmp.Add("元朗市中心", 255);
                    tmp.Add("銅鑼灣", 255);
                    tmp.Add("灣仔", 260);
                    tmp.Add("中環", 265);
                    tmp.Add("大埔墟港鐵站", 305);
                    break;
                case "長沙":
                    tmp.Add("\uFEFF塘福", 15);
                    tmp.Add("貝澳", 30);
                    tmp.Add("梅窩", 65);
                    tmp.Add("東涌/ 東涌纜車站", 75);
                    tmp.Add("寶蓮寺/ 昂坪纜車站", 85);
                    tmp.Add("大澳", 95);

                    tmp.Add("機場/ 亞洲國際博覽館", 105);

                    tmp.Add("香港迪士尼樂園", 155);
                    break;
                case "上水站":
                    tmp.Add("新田", 60);
                    tmp.Add("落馬洲支線公共運輸交匯處", 60);
                    tmp.Add("南生圍", 75);
                    tmp.Add("錦銹花園", 80);
                    tmp.Add("嘉道理農場", 85);
                    tmp.Add("博愛醫院", 90);
                    tmp.Add("洪水橋", 110);
                    tmp.Add("深圳灣口岸 (港方口岸區)公共運輸交匯處", 180);
                    tmp.Add("香港迪士尼樂園", 255);
                    tmp.Add("機場", 310);
                    tmp.Add("旺角購物區", 190);
                    tmp.Add("青衣機鐵站", 195);
                    tmp.Add("中港城", 210);
                    tmp.Add("銅鑼灣購物區", 260);
                    tmp.Add("中環置地廣場", 265);
                    tmp.Add("港澳客輪碼頭", 275);
                    break;
                case "西貢親民街":
                    tmp.Add("\uFEFF麥理浩夫人度假村門外", 65);
                    tmp.Add("將軍澳醫院", 70);
                    tmp.Add("坑口港鐵站", 70);
                    tmp.Add("北潭凹", 75);
                    tmp.Add("創興水上活動中心", 85);
                    tmp.Add("西灣亭", 90);
                    tmp.Add("黃石碼頭", 90);
                    tmp.Add("海下", 100);
                    tmp.Add("東霸浪茄", 110);
                    tmp.Add("香港迪士尼樂園", 265);
                    break;
                case "西貢福民路":
                    tmp.Add("\uFEFF慶徑石", 40);
                    tmp.Add("莫遮輋", 45);
                    tmp.Add("將軍澳石角路/南圍", 50);
                    tmp.Add("碧水新村", 55);
                    tmp.Add("北潭涌迴旋處/大藍湖", 60);
                    tmp.Add("麥理浩夫人度假村門外", 65);
                    tmp.Add("坑口港鐵站", 75);
                    tmp.Add("北潭凹", 75);
                    tmp.Add("創興水上活動中心", 85);
                    tmp.Add("西灣亭/黃石碼頭", 90);
                    tmp.Add("大灘", 90);
                    tmp.Add("北丫", 95);
                    tmp.Add("白沙澳", 95);
                    tmp.Add("海下", 100);
                    tmp.Add("白腊", 100);
                    tmp.Add("東霸浪茄", 110);
                    tmp.Add("香港迪士尼樂園", 265);
                    break;
                case "坑口港鐵站":
                    tmp.Add("\uFEFF將軍澳工業邨", 50);
                    tmp.Add("旺角中心", 110);
                    tmp.Add("中港城", 110);
                    tmp.Add("港澳客輪碼頭", 150);
                    tmp.Add("機場", 295);
                    tmp.Add("\uFEFF香港科技大學", 30);
                    tmp.Add("石角路", 30);
                    tmp.Add("大坳門", 55);
                    tmp.Add("清水灣泳灘（二灘）", 55);
                    tmp.Add("白沙灣", 60);
                    tmp.Add("西貢碼頭", 70);
                    tmp.Add("西貢市中心", 70);
                    tmp.Add("北潭涌", 110);
                    tmp.Add("萬宜水庫西霸", 130);
                    tmp.Add("黃石碼頭", 135);
                    tmp.Add("海下", 145);
                    tmp.Add("香港迪士尼樂園", 275);
                    break;
                case "北潭涌":
                    tmp.Add("\uFEFF北潭凹", 30);
                    tmp.Add("西霸", 45);
                    tmp.Add("西灣亭", 50);
                    tmp.Add("黃石碼頭", 50);
                    tmp.Add("創興水上活動中心", 55);
                    tmp.Add("海下", 70);
                    tmp.Add("西貢市中心", 70);
                    tmp.Add("白腊", 70);
                    tmp.Add("東霸浪茄", 75);
                    tmp.Add("坑口港鐵站", 110);
                    tmp.Add("香港迪士尼樂園", 280);
                    break;
                case "大埔墟站":
                    tmp.Add("\uFEFF大埔滘互動自然中心", 25);
                    tmp.Add("松仔園 (山腳)", 30);
                    tmp.Add("林村許願樹", 50);
                    tmp.Add("嘉道理農場", 70);
                    tmp.Add("大美督", 70);
                    tmp.Add("新娘潭", 90);
                    tmp.Add("落馬洲支線公共運輸交匯處", 120);
                    tmp.Add("深圳灣口岸(港方口岸區) 公共運輸交匯處", 195);
                    break;
                case "荃灣站":
                    tmp.Add("\uFEFF圓玄學院", 35);
                    tmp.Add("城門水塘", 50);
                    tmp.Add("大帽山郊野公園", 60);
                    tmp.Add("大圍港鐵站", 80);
                    tmp.Add("沙田馬場", 95);
                    tmp.Add("中港城", 95);
                    tmp.Add("落馬洲 (新田）", 190);

                    tmp.Add("落馬洲支線公共運輸交匯處", 190);
                    tmp.Add("機場", 195);

                    tmp.Add("深圳灣口岸", 220);
                    tmp.Add("梧桐寨", 100);
                    tmp.Add("嘉道理農場", 100);
                    tmp.Add("屯門黃金海岸", 100);
                    tmp.Add("錦田北圍", 110);
                    tmp.Add("大埔林村", 120);
                    tmp.Add("元朗公園", 130);
                    tmp.Add("香港迪士尼樂園", 135);
                    tmp.Add("流浮山", 175);
                    break;
                case "屯門碼頭":
                    tmp.Add("\uFEFF深水埗", 165);
                    tmp.Add("旺角", 175);
                    tmp.Add("九龍塘港鐵站", 180);
                    tmp.Add("尖沙咀", 195);
                    tmp.Add("沙田港鐵站", 195);
                    tmp.Add("中環", 235);

                    tmp.Add("天水圍市中心", 80);
                    tmp.Add("元朗市中心", 90);
                    tmp.Add("深圳灣口岸 (港方口岸區) 公共運輸交匯處", 115);
                    tmp.Add("青衣機鐵站", 125);
                    tmp.Add("荃灣港鐵站", 130);
                    tmp.Add("落馬洲（新田）", 140);

                    tmp.Add("上水港鐵站", 155);
                    tmp.Add("落馬洲支線公共運輸交匯處", 155);

                    tmp.Add("香港迪士尼樂園", 185);
                    tmp.Add("沙田馬場", 195);
                    tmp.Add("馬鞍山市中心", 210);

                    tmp.Add("大埔市中心", 210);
                    tmp.Add("機場", 255);
                    break;
                case "屯門鄉事會路":
                    tmp.Add("\uFEFF天水圍", 75);
                    tmp.Add("元朗市中心", 75);
                    // The trailing space is part of this key, so it is not the same string as the
                    // 深圳灣口岸 key used in other cases. Only lookups that use this exact text will
                    // find it.
                    tmp.Add("深圳灣口岸 ", 100);
                    tmp.Add("青衣機鐵站", 115);
                    tmp.Add("荃灣港鐵站", 120);
                    tmp.Add("落馬洲管制站", 125);
                    tmp.Add("落馬洲支線公共運輸交匯處", 140);
                    tmp.Add("上水港鐵站", 145);
                    tmp.Add("大埔", 150);
                    tmp.Add("沙田馬場", 170);

                    tmp.Add("香港迪士尼樂園", 170);
                    tmp.Add("機場", 230);

                    break;
                case "落馬洲管制站":
                    tmp.Add("\uFEFF銅鑼灣", 280);
                    tmp.Add("灣仔", 285);
                    tmp.Add("中環", 290);
                    tmp.Add("北角", 305);
                    tmp.Add("鰂魚涌", 310);

                    tmp.Add("太古城", 315);
                    tmp.Add("香港仔", 315);

                    tmp.Add("柴灣", 335);
                    tmp.Add("小西灣", 350);
                    tmp.Add("長沙灣", 200);
                    tmp.Add("黃大仙", 200);
                    tmp.Add("佐敦", 215);
                    tmp.Add("旺角", 220);
                    tmp.Add("尖沙咀", 230);
                    tmp.Add("油麻地", 230);
                    tmp.Add("紅磡港鐵站", 235);
                    tmp.Add("九龍灣", 235);
                    tmp.Add("觀塘", 240);
                    tmp.Add("將軍澳", 285);
                    tmp.Add("鯉魚門", 285);
                    tmp.Add("古洞", 25);
                    tmp.Add("加州花園", 50);
                    tmp.Add("上水港鐵站", 50);
                    tmp.Add("錦綉花園", 60);
                    tmp.Add("粉嶺港鐵站", 70);
                    tmp.Add("錦田市", 75);
                    tmp.Add("元朗市中心", 85);
                    tmp.Add("大埔墟港鐵站", 110);
                    tmp.Add("天水圍市中心", 110);
                    tmp.Add("洪水橋", 110);
                    tmp.Add("屯門市中心", 125);
                    tmp.Add("馬鞍山市中心", 165);
                    tmp.Add("青衣機鐵站", 165);
                    tmp.Add("荃灣港鐵站", 170);
                    tmp.Add("深井", 170);
                    tmp.Add("西貢市中心", 200);

                    tmp.Add("香港迪士尼樂園", 230);

                    tmp.Add("機場", 285);
                    break;
                #endregion
            }
            #endregion

            // A fresh collection is built on every start change and then swapped in as the
            // picker's DataContext. The old destination list is replaced rather than edited in
            // place.
            var destPlaces = new ObservableCollection<structmap>();
            if (destPlaces.Count != 0)
            {
                destPlaces.Clear();
            }
            // Looking up faretable by the selected start returns the shared tmp, so this loop must
            // run after the switch has refilled it. Each destination name, escaped prefix or
            // trailing space included, becomes one picker entry.
            foreach (var s in faretable[((structmap)startPicker.SelectedItem).s].Keys)
            {
                destPlaces.Add(new structmap(s));
            }
            // Setting the new collection as the DataContext hands the destination picker the names
            // just loaded for this start, replacing the previous start's list.
            destPicker.DataContext = destPlaces;

        }

        /// <summary>
        /// Handles a tap on the start picker by moving the pivot to a fixed item, whatever the
        /// navigation query chose earlier.
        /// </summary>
        private void startPicker_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Index 3 is hard-coded, so it has to stay within the number of pivot items defined
            // for the page, or the pivot control will reject it.
            farePivot.SelectedIndex = 3;
        }

        /// <summary>
        /// Shows the fare for the selected start and destination pair. It needs both pickers to
        /// have a selection, and the start must have been loaded through
        /// startPicker_SelectionChanged first.
        /// </summary>
        private void calcfareBtn_Click(object sender, RoutedEventArgs e)
        {
            // The first index goes through faretable to the shared tmp, and the second takes the
            // destination's fare. For example, start 遮打道 with destination 數碼港 gives 80, which is
            // shown as "$80". A missing selection throws NullReferenceException, and a destination
            // that is not in tmp throws KeyNotFoundException.
            fareResultTxt.Text = "$" + faretable[((structmap)startPicker.SelectedItem).s][((structmap)destPicker.SelectedItem).s].ToString();
        }

        /// <summary>
        /// Clears the shown fare whenever the destination changes, so a result is only displayed
        /// right after the button has computed it for the current pair.
        /// </summary>
        private void destPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            fareResultTxt.Text = "";
        }
    }
}
