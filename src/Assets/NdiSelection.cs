/*
 * Fills a dropdown with NDI source names and passes the chosen name to the NdiReceiver on the same
 * object. Refresh can be called again to rebuild the list while keeping the previous index where
 * possible.
 */
using UnityEngine;
using Klak.Ndi;
using UnityEngine.UI;

public class NdiSelection : MonoBehaviour
{
    NdiReceiver receiver;
    public Dropdown selector;

    // Start is called before the first frame update
    void Start()
    {
        receiver = GetComponent<NdiReceiver>();
        Refresh();
        selector.onValueChanged.AddListener(delegate {
            DropdownValueChanged(selector);
        });
    }

    public void Refresh()
    {
        string[] sources = NdiManager.GetSourceNames();
        int lastValue = selector.value;
        selector.ClearOptions();

        Dropdown.OptionDataList optionData = new Dropdown.OptionDataList();

        foreach (string src in sources)
            optionData.options.Add(new Dropdown.OptionData(src));

        // The placeholder keeps the list non-empty so the lookup below always finds an entry, and
        // the receiver then gets the placeholder text as its source name.
        if (sources.Length == 0)
            optionData.options.Add(new Dropdown.OptionData("No NDI Sources found"));

        selector.AddOptions(optionData.options);
        // Previous index 3 with only two sources now gives index 1.
        lastValue = Mathf.Min(lastValue, selector.options.Count - 1);

        receiver.sourceName = selector.options[lastValue].text;
        selector.value = lastValue;
    }

    void DropdownValueChanged(Dropdown selector)
    {
        receiver.sourceName = selector.options[selector.value].text;
    }
}
