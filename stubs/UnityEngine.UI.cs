// Stand-in for Unity's UI: only what src/Assets calls.
namespace UnityEngine.UI;

public class Text : MonoBehaviour
{
    public string text;
}

public class Dropdown : MonoBehaviour
{
    public record OptionData(string text);

    public class OptionDataList
    {
        public List<OptionData> options = [];
    }

    public class DropdownEvent
    {
        public Action<int> listeners = delegate { };

        public void AddListener(Action<int> listener) => listeners += listener;
    }

    public List<OptionData> options = [];
    public DropdownEvent onValueChanged = new();
    int selected;

    public int value
    {
        get => selected;
        // Unity's Dropdown clamps a new value to the options range, but this stub does not.
        set
        {
            if (value != selected)
                onValueChanged.listeners(selected = value);
        }
    }

    public void ClearOptions() => (options, selected) = ([], 0);

    public void AddOptions(List<OptionData> list) => options.AddRange(list);
}
