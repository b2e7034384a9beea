/*
 * Builds the whole scene in one pass of Build, sharing two static pieces of state: named, which
 * maps each registered object's name to its GameObject, and data, the parsed JSON keyed by
 * component class name and then field name. Every object is made through Add or Panel and starts
 * inactive; the shared objects are wired by hand, each of the six plans through JoinPlan, and then
 * Fill runs over every component of every registered object. Order matters: all Add calls come
 * before any Fill, so that the name lookups and Only see the complete scene. Listeners on widgets
 * that Fill may create are added only after that loop, and four objects are activated last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LitJson;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the host's part for the one scene: builds its objects inactive, joins their fields, loads their
/// serialized values from data/scene.json, then activates the starting objects, as a Unity scene load does.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Resolved against the executable's base directory rather than the working directory, and read
    /// only when Build runs, so a caller can point it elsewhere before calling Build.
    /// </summary>
    public static string dataPath = Path.Combine(AppContext.BaseDirectory, "data", "scene.json");
    /// <summary>
    /// Filled by Add and by the ApplianceMain and Names entries. Fill matches GameObject fields
    /// against it by field name, and Shell.Resolve starts every path here. Panels made directly by
    /// Panel or New are not in it.
    /// </summary>
    public static Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

    const string HelpUrl = "http://calculator-help.example/2018/01/insurance-calculator-help.html";
    static readonly Color Grey = new Color(0.6f, 0.6f, 0.6f, 1f);
    /// <summary>
    /// Set by Build before any Fill call. Fill reads it without a null check, so Fill can only run
    /// after Build has loaded the file.
    /// </summary>
    static JsonData data;

    public static void Build()
    {
        // Build can run more than once: the registry is emptied and NameAgePanel's two static
        // flags are cleared, since statics outlive the objects that set them.
        Engine.Reset();
        named.Clear();
        NameAgePanel.ND = NameAgePanel.cat_BC = false;
        // A missing or malformed file throws here, before any object has been built.
        data = JsonMapper.ToObject(File.ReadAllText(dataPath));

        var welcome = Add<WelcomeManager>("Welcome", typeof(Animation));
        var logo = Add<Rotate>("Logo");
        Add<AdInitailizer>("Ads");
        var menu = Add<MenuManager>("MenuManager");
        var main = Add<MainPanel>("MainPanel");
        var nameAge = Add<NameAgePanel>("NameAgePanel", typeof(Animation), typeof(NewUI), typeof(InputManagerS), typeof(InputScript));
        var navigation = Add<NavigationPanel>("NavigationPanel", typeof(Animation), typeof(ShareAndRate));
        var plans = Add<Plans>("Plans", typeof(Animation));
        var medical = Add<MedicalRequirements>("MedicalRequirements", typeof(Animation));
        Add<DonateUs>("DonateUs");
        Add<Exit>("Exit");
        Add<Help>("Help");

        // The four arrays run in parallel by plan index, from 0 for Endowment to 5 for
        // JeevanSathi. The same indexes are used for menu, nameAge and riders below, so reordering
        // one array means reordering all of them. Index 3 uses PlanDetail as its result component.
        var planNames = new[] { "EndowmentPlan", "ShadAbadPlan", "SadaBaharPlan", "ChildEducationPlan", "ChildProtectionPlan", "JeevanSathiPlan" };
        var riderNames = new[] { "EndowmentRiders", "ShadAbadRiders", "SadaBaharRiders", "ChildEducationRiders", "ChildProtectionRiders", "JeevanSathiRiders" };
        var outTypes = new[] { typeof(EndowmentOut), typeof(ShadAbadOut), typeof(SadabaharOut), typeof(PlanDetail), typeof(ChildProtectionOut), typeof(JeevansathiOut) };
        var outNames = new[] { "EndowmentOut", "ShadAbadOut", "SadabaharOut", "ChildEducationOut", "ChildProtectionOut", "JeevansathiOut" };
        var planObjects = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            bool child = i == 3 || i == 4;
            // Type.GetType finds each plan class by its name. Only indexes 3 and 4, the child
            // plans, get NewUI2; the others pass null, which Add skips.
            planObjects[i] = Add(planNames[i], Type.GetType(planNames[i]), typeof(Supplementary), typeof(NewUI1), typeof(ResetValue), child ? typeof(NewUI2) : null).gameObject;
            Add<SupplementaryPlans>(riderNames[i], typeof(Animation));
            Add(outNames[i], outTypes[i]);
        }
        var controller = Add<Controller>("Controller");
        var appliances = Add<NamePanelController>("NamePanelController");
        // Popups come last, so that they update after the panels under them, as the panels' Escape checks expect.
        Add<Fill>("fill");
        Add<Internet>("conect");
        Add<Thanks>("thanks");
        Add<ValidDate>("dateError", typeof(Animation));
        foreach (var popup in new[] { "min", "error", "enterSA", "ndAmount", "childError" })
        {
            // All five popups get a GotExplain with the same explain_Url.
            Add<GotExplain>(popup).explain_Url = HelpUrl;
        }

        welcome.stateLifeLogo = logo.gameObject;
        welcome.mainPanel = main.gameObject;
        welcome.welcome_P = welcome.gameObject;
        logo.rotationAxis = new RotationAxis { yAxis = true };

        menu.endowmentPlan = nameAge.endo = planObjects[0];
        menu.shadAbadPlan = nameAge.shad = planObjects[1];
        menu.sadaBaharplan = nameAge.sada = planObjects[2];
        menu.childEducationPlan = nameAge.childEdu = planObjects[3];
        menu.childProtectionPlan = nameAge.childPrt = planObjects[4];
        menu.jeevanSathiPlan = nameAge.jevn = planObjects[5];
        menu.menu = main.gameObject;
        menu.namAge = nameAge.gameObject;
        // A single input field is shared by three holders: MenuManager, NameAgePanel's NewUI and
        // its InputScript.
        menu.policyHolder = nameAge.GetComponent<NewUI>().name = nameAge.GetComponent<InputScript>().inputText = New<TMP_InputField>("policyHolder");
        menu.gender = nameAge.gender_drop = Options(New<TMP_Dropdown>("gender"), "Male", "Female");
        menu.profession = nameAge.prof_drop = Options(New<TMP_Dropdown>("profession"), "Office", "Business", "Shopkeeper", "Salesman", "Farmer", "Risky", "Soldier");
        menu.plane = nameAge.plan_drop = New<TMP_Dropdown>("plane");
        // The lists are created first and then filled in place by Dates, because the chained
        // assignments need the new dropdowns.
        Dates(menu.days = New<TMP_Dropdown>("days"), menu.months = New<TMP_Dropdown>("months"), menu.years = New<TMP_Dropdown>("years"));

        main.nameAgePanel = nameAge.nameAgePanel = nameAge.gameObject;
        main.navigationPanel = nameAge.navigationPanel = navigation.gameObject;
        nameAge.main = main.gameObject;
        nameAge.cat_drop = Options(New<TMP_Dropdown>("cat_drop"), "Category A", "Category B", "Category C");

        navigation.plans = plans.gameObject;
        navigation.medicalreq = medical.gameObject;
        navigation.exist = named["Exit"];
        navigation.donate = named["DonateUs"];
        // These panels are not registered in named. As a result, the final Fill loop skips their
        // PlanDetail, and Shell reaches them only through navigation's fields.
        navigation.caredit = Panel("caredit", typeof(PlanDetail));
        navigation.bonus = Panel("bonus", typeof(PlanDetail));
        navigation.nameAgePanel = nameAge.gameObject;
        navigation.mainPanel = main.gameObject;
        navigation.help = named["Help"];
        // Each public field of Plans whose name ends in "_Detail" gets its own inactive panel
        // named after the field.
        foreach (var field in typeof(Plans).GetFields())
        {
            if (field.Name.EndsWith("_Detail"))
            {
                field.SetValue(plans, Panel(field.Name, typeof(PlanDetail)));
            }
        }
        // Option 0 of each list is its heading. Both listeners ignore the new index and call
        // MedicalRequired, which rereads both dropdowns.
        medical.ageRange = Options(New<TMP_Dropdown>("ageRange"), "Age", "Up to 30", "31 to 35", "36 to 40", "41 to 45", "46 to 50", "51 and over");
        medical.sumAtRisk = Options(New<TMP_Dropdown>("sumAtRisk"), "Sum at risk", "Up to 500,000", "Up to 1,000,000", "Up to 1,500,000", "Up to 2,000,000",
            "Up to 3,000,000", "Up to 5,000,000", "Up to 7,500,000", "Up to 10,000,000", "Over 10,000,000");
        medical.ageRange.onValueChanged.AddListener(value => medical.MedicalRequired());
        medical.sumAtRisk.onValueChanged.AddListener(value => medical.MedicalRequired());
        medical.textColor = Grey;

        for (int i = 0; i < 6; i++)
        {
            JoinPlan(planObjects[i], named[riderNames[i]], named[outNames[i]], planObjects, navigation.gameObject);
        }
        // ApplianceMain and Names are registered so that Fill's by-name lookup and Shell paths can
        // find them.
        controller.mainPanel = named["ApplianceMain"] = Panel("ApplianceMain");
        controller.namesPanel = named["Names"] = Panel("Names");
        controller.applaincePanel = appliances.gameObject;

        // Runs after all hand wiring. Fill keeps fields that are already set, unless the data file
        // names them, in which case the file's value replaces the wiring.
        foreach (var gameObject in named.Values)
        {
            foreach (var component in gameObject.components)
            {
                Fill(component);
            }
        }
        // Parenting conect and thanks under DonateUs means they count as shown only while DonateUs
        // is active.
        named["conect"].transform.parent = named["thanks"].transform.parent = named["DonateUs"].transform;

        // These listeners come after the Fill loop because fields such as doneButton, nameList,
        // inputs.line and aplainceName may only exist once Fill has created them.
        menu.doneButton.onClick.AddListener(menu.AgeCalculator);
        menu.policyHolder.onEndEdit.AddListener(nameAge.GetComponent<NewUI>().SaveNames);
        nameAge.GetComponent<NewUI>().nameList.onValueChanged.AddListener(nameAge.GetComponent<NewUI>().Select);
        nameAge.cat_drop.onValueChanged.AddListener(nameAge.CatDropdown);
        nameAge.gender_drop.onValueChanged.AddListener(nameAge.GenederDropdown);
        nameAge.prof_drop.onValueChanged.AddListener(nameAge.ProfessionDrop);
        var inputs = nameAge.GetComponent<InputManagerS>();
        inputs.line.color = inputs.person.color = Grey;
        inputs.activeColor = new Color(0.2f, 0.5f, 0.9f, 1f);
        inputs.doneColor = new Color(0.2f, 0.7f, 0.3f, 1f);
        appliances.aplainceName.onValueChanged.AddListener(appliances.RespectiveWattList);

        foreach (var name in new[] { "Welcome", "dateError", "NameAgePanel", "NavigationPanel", "Plans", "MedicalRequirements" })
        {
            // Dialog panels get one-second clips, and rider sheets get half-second clips.
            named[name].GetComponent<Animation>().clip = new AnimationClip { length = 1f };
        }
        foreach (var name in riderNames)
        {
            named[name].GetComponent<Animation>().clip = new AnimationClip { length = 0.5f };
        }

        // Only these four start active; every other object stays inactive until a script activates
        // it.
        foreach (var name in new[] { "Ads", "Welcome", "MenuManager", "Controller" })
        {
            named[name].SetActive(true);
        }
    }

    /// <summary>
    /// One plan's form, its riders sheet and its result panel, joined to each other and to their widgets' listeners.
    /// </summary>
    static void JoinPlan(GameObject planObject, GameObject riderObject, GameObject outObject, GameObject[] planObjects, GameObject navigation)
    {
        // Index 1 is the plan's own class, since Add puts the main component there. It is typed as
        // Component because the six plan classes differ, so their fields are reached by name
        // through Get and Set.
        var plan = planObject.components[1];
        var riders = riderObject.GetComponent<SupplementaryPlans>();
        var supplementary = planObject.GetComponent<Supplementary>();
        // The plan form and its result component get the same wiring. Set ignores names a class
        // doesn't declare, so each spelling and field is set only where it exists.
        foreach (var component in new[] { plan, outObject.components[1] })
        {
            Set(component, "supplementry", riders);
            Set(component, "supplimentry", riders);
            Set(component, "supplementaryPlan", riderObject);
            Set(component, "navigation", navigation);
            Set(component, "outPanel", outObject);
            // Any public GameObject field whose name ends in "Out" also receives the result panel.
            foreach (var field in component.GetType().GetFields())
            {
                if (field.FieldType == typeof(GameObject) && field.Name.EndsWith("Out"))
                {
                    field.SetValue(component, outObject);
                }
            }
        }
        // The plan and riders are filled now, before the main loop, because sumAssure, years, mode
        // and the riders' toggles are read from them just below. The later Fill keeps these
        // values, since they are no longer null.
        Fill(plan);
        Fill(riders);
        var sumAssure = (TMP_InputField)Get(plan, "sumAssure");
        var years = (TMP_Dropdown)Get(plan, "years");
        // A plan declares either p_mod or mode, and whichever it has is used.
        var mode = (TMP_Dropdown)(Get(plan, "p_mod") ?? Get(plan, "mode"));
        // The riders sheet and Supplementary read the same input field as the plan's sum assured.
        riders.sumAssure = supplementary.sumAssure = sumAssure;
        riders.years = years;
        riders.endowment = planObjects[0];
        riders.shadabad = planObjects[1];
        riders.sadabahar = planObjects[2];
        riders.childEdu = planObjects[3];
        riders.chilPro = planObjects[4];
        riders.jeevansath = planObjects[5];
        riders.t_AIB.onValueChanged.AddListener(riders.AddAIB);
        riders.t_ADB.onValueChanged.AddListener(riders.AddADB);
        riders.addFib.onValueChanged.AddListener(riders.AddFIB);
        // FIB_Page index 0 is 10% and index 8 is 50%, in steps of 5%.
        Options(riders.FIB_Page, "10%", "15%", "20%", "25%", "30%", "35%", "40%", "45%", "50%");
        riders.FIB_Page.onValueChanged.AddListener(riders.CalculateFIB);

        // TIR is held by no named field, so it is reached only through supplementary.sup. For
        // example, the path EndowmentPlan.sup.3 resolves to it.
        var tir = New<Toggle>("TIR");
        tir.onValueChanged.AddListener(riders.AddTIR);
        supplementary.sup = new[] { riders.t_AIB, riders.t_ADB, riders.addFib, tir };
        supplementary.anim = riderObject.GetComponent<Animation>();
        // sup and anim are set before this Fill so that it keeps them; fields such as aib, adb and
        // addsup come from this call.
        Fill(supplementary);
        // The riders sheet sits in its plan's form; its supp section holds the AIB and ADB rows, shown at first, FIB and TIR.
        riderObject.transform.parent = planObject.transform;
        riders.supp.transform.parent = riderObject.transform;
        foreach (var row in new[] { supplementary.aib, supplementary.adb, riders.addFib.gameObject, tir.gameObject })
        {
            row.transform.parent = riders.supp.transform;
        }
        // Each toggle sits under its row, so hiding the row also hides the toggle.
        riders.t_AIB.transform.parent = supplementary.aib.transform;
        riders.t_ADB.transform.parent = supplementary.adb.transform;
        supplementary.aib.SetActive(true);
        supplementary.adb.SetActive(true);
        if (plan is EndowmentPlan)
        {
            supplementary.addsup.onValueChanged.AddListener(supplementary.AddSuplimentryEdowment);
        }
        else
        {
            supplementary.addsup.onValueChanged.AddListener(supplementary.AddSuplimentry);
        }
        // Where no script opens the sheet, it shows with its form.
        riderObject.SetActive(Get(plan, "supplementaryPlan") == null);

        // The saved amounts list writes into the plan's sum assured field. Any edit to that field
        // clears the riders' text through ClearText, and finishing an edit saves the amount.
        var amounts = planObject.GetComponent<NewUI1>();
        amounts.amount = sumAssure;
        Fill(amounts);
        amounts.amountList.onValueChanged.AddListener(amounts.Select);
        sumAssure.onValueChanged.AddListener(text => supplementary.ClearText());
        sumAssure.onEndEdit.AddListener(amounts.SaveAmount);
        planObject.GetComponent<ResetValue>().stt = mode;
        // Endowment keeps the mode options that Fill or the data file gave it; every other plan
        // gets these four, in this order.
        if (!(plan is EndowmentPlan))
        {
            Options(mode, "Annual", "Six Month", "Quaterly", "Monthly");
        }
        // Methods are found by name. Child plans answer the years list with Years, and the others
        // with Terms.
        Listen(mode.onValueChanged, plan, "PayementMode");
        Listen(years.onValueChanged, plan, plan is ChildEducationPlan || plan is ChildProtectionPlan ? "Years" : "Terms");

        // NewUI2 is present only on the two child plans; elsewhere this is null and the block is
        // skipped.
        var ages = planObject.GetComponent<NewUI2>();
        if (ages != null)
        {
            var childAge = ages.age = (TMP_InputField)Get(plan, "ichildAge");
            Fill(ages);
            ages.ageList.onValueChanged.AddListener(ages.Select);
            // Listeners run in the order they were added. A pick in ageList runs ages.Select and
            // then ChildAge, while ending an edit runs ChildAge and then SaveAge.
            Listen(ages.ageList.onValueChanged, plan, "ChildAge");
            Listen(childAge.onEndEdit, plan, "ChildAge");
            childAge.onEndEdit.AddListener(ages.SaveAge);
        }
        if (plan is JeevanSathiPlan jeevanSathi)
        {
            // JeevanSathi offers only four terms, and has its own set of birth-date lists.
            Options(years, "10 Years", "15 Years", "20 Years", "25 Years");
            Dates(jeevanSathi.days, jeevanSathi.months, jeevanSathi.yearr);
        }
    }

    /// <summary>
    /// A scene object, named after its main component, built inactive with its components.
    /// </summary>
    static T Add<T>(string name, params Type[] more) where T : Component
    {
        // The cast throws if the main component is not a T.
        return (T)Add(name, typeof(T), more);
    }

    static Component Add(string name, Type main, params Type[] more)
    {
        // The dictionary indexer overwrites any earlier object of the same name. The main
        // component is added in Panel, before the extras.
        var gameObject = named[name] = Panel(name, main);
        foreach (var type in more)
        {
            if (type != null)
            {
                gameObject.AddComponent(type);
            }
        }
        // Assumes the main component, being the first one added, sits at index 1.
        return gameObject.components[1];
    }

    /// <summary>
    /// An inactive object, with the component given if any.
    /// </summary>
    static GameObject Panel(string name, Type component = null)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(false);
        if (component != null)
        {
            gameObject.AddComponent(component);
        }
        return gameObject;
    }

    /// <summary>
    /// A fresh widget on an object of its own, named after the field that holds it.
    /// </summary>
    static T New<T>(string name) where T : Component
    {
        // The object is left at its default active state, is not registered in named, and has no
        // parent.
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// Gives every public field that the scene left empty what Unity's serialization would: the data file's
    /// value, an empty string or array, the popup of that name, the object's own or the scene's one component
    /// of the field's type, or else a fresh object of its own.
    /// </summary>
    static void Fill(Component component)
    {
        var type = component.GetType();
        // The class name picks this component's section of the data file; with no section, only
        // the defaults below apply.
        var values = data.Keys.Contains(type.Name) ? data[type.Name] : null;
        // DeclaredOnly limits this to the concrete class's own fields, so fields inherited from a
        // base class are not filled.
        foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            var kind = field.FieldType;
            // A value in the data file is applied even when the field is already set.
            if (values != null && values.Keys.Contains(field.Name))
            {
                field.SetValue(component, Value(values[field.Name], kind));
            }
            else if (field.GetValue(component) != null || kind.IsValueType)
            {
                continue;
            }
            else if (kind == typeof(string))
            {
                field.SetValue(component, string.Empty);
            }
            else if (kind.IsArray)
            {
                field.SetValue(component, Array.CreateInstance(kind.GetElementType(), 0));
            }
            else if (kind == typeof(GameObject))
            {
                // Matches the field name against the registry; for example, a field named min gets
                // the min popup. With no match, it gets a new, unregistered, inactive panel.
                field.SetValue(component, named.TryGetValue(field.Name, out var popup) ? popup : Panel(field.Name));
            }
            else if (typeof(Component).IsAssignableFrom(kind))
            {
                // Searches the component's own object first, then the single matching component in
                // the scene, and otherwise creates a new object carrying that component type.
                field.SetValue(component, Own(component.gameObject, kind) ?? Only(kind) ?? new GameObject(field.Name).AddComponent(kind));
            }
            else
            {
                // Any other reference type is built with its parameterless constructor.
                field.SetValue(component, Activator.CreateInstance(kind));
            }
        }
    }

    static Component Own(GameObject gameObject, Type kind)
    {
        // IsInstanceOfType also accepts subclasses, and the first match in component order wins.
        return gameObject.components.Find(kind.IsInstanceOfType);
    }

    /// <summary>
    /// Counts objects, taking one match per object. A type found on two or more objects gives null,
    /// as does a type found on none, so Fill then creates a new component instead.
    /// </summary>
    static Component Only(Type kind)
    {
        Component found = null;
        foreach (var gameObject in named.Values)
        {
            var component = Own(gameObject, kind);
            if (component != null)
            {
                if (found != null)
                {
                    return null;
                }
                found = component;
            }
        }
        return found;
    }

    static object Value(JsonData json, Type kind)
    {
        if (!kind.IsArray)
        {
            // A non-array entry must be a JSON string, so the file can only set string fields and
            // arrays.
            return (string)json;
        }
        var array = Array.CreateInstance(kind.GetElementType(), json.Count);
        for (int i = 0; i < json.Count; i++)
        {
            // Arrays other than string[] get floats from JSON ints or doubles; for example, [1,
            // 2.5] becomes 1f and 2.5f.
            array.SetValue(kind == typeof(string[]) ? (object)(string)json[i] : (float)(json[i].IsInt ? (int)json[i] : (double)json[i]), i);
        }
        return array;
    }

    /// <summary>
    /// The old options are cleared first. The dropdown is returned so that calls can be chained
    /// into assignments.
    /// </summary>
    static TMP_Dropdown Options(TMP_Dropdown dropdown, params string[] options)
    {
        dropdown.ClearOptions();
        dropdown.AddOptions(new List<string>(options));
        return dropdown;
    }

    /// <summary>
    /// The date of birth lists: a placeholder first, then days, months by name and years from this one down to 1940.
    /// </summary>
    static void Dates(TMP_Dropdown days, TMP_Dropdown months, TMP_Dropdown years)
    {
        // The placeholder takes index 0, so day d and month m sit at index d and m. Index 1 of the
        // year list is the current year, and the list runs down to 1940 inclusive.
        Options(days, "Day");
        Options(months, "Month", "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December");
        Options(years, "Year");
        for (int day = 1; day <= 31; day++)
        {
            days.options.Add(new TMP_Dropdown.OptionData { text = day.ToString() });
        }
        for (int year = DateTime.Now.Year; year >= 1940; year--)
        {
            years.options.Add(new TMP_Dropdown.OptionData { text = year.ToString() });
        }
    }

    static object Get(Component component, string field)
    {
        // Returns null both for a field that doesn't exist and for a field whose value is null.
        return component.GetType().GetField(field)?.GetValue(component);
    }

    static void Set(Component component, string field, object value)
    {
        component.GetType().GetField(field)?.SetValue(component, value);
    }

    /// <summary>
    /// Joins a widget's event to a method of the plan's form, which takes the event's value or nothing.
    /// </summary>
    static void Listen<T>(UnityEngine.Events.UnityEvent<T> unityEvent, Component target, string methodName)
    {
        // The method is looked up once, when the listener is joined. Its parameter count is
        // checked on each call, and the event's value is passed boxed, so the parameter type must
        // match the event's type.
        var method = target.GetType().GetMethod(methodName);
        unityEvent.AddListener(value => method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { value }));
    }
}
