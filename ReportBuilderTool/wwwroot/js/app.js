// Browser functions the pages call through IJSRuntime (plain DOM, no libraries).
(function () {
    function byId(id) { return document.getElementById(id); }
    function once(el, key) { if (!el || el.dataset[key]) return false; el.dataset[key] = "1"; return true; }

    // ---- general helpers ----
    window.GoBack = function () { history.back(); };

    // The tables write SaveFile/{user}/TableContent.csv on the server; /download hands it over under this name.
    window.DownloadFile = function (fileName) {
        var a = document.createElement("a");
        a.href = "download?name=" + encodeURIComponent(fileName);
        a.download = fileName;
        document.body.appendChild(a);
        a.click();
        a.remove();
    };

    // On/off switches: plain checkboxes with the switch look.
    window.Switcher = function () {
        document.querySelectorAll("input.js-switch").forEach(function (el) { el.classList.add("switch"); });
    };
    window.InvokeSwitcher = function (elm, val) {
        var el = byId(elm) || document.querySelector(elm);
        if (!el || el.checked === val) return;
        el.checked = val;
        el.dispatchEvent(new Event("change", { bubbles: true }));
    };

    window.toggleUserMenu = function () {
        document.querySelectorAll(".user-menu, .users-card .dropdown-menu").forEach(function (m) { m.classList.toggle("show"); });
    };

    // Chevron of a collapse panel follows its state.
    window.ChangeCollapseIcon = function () {
        document.querySelectorAll(".collapse-link").forEach(function (link) {
            if (!once(link, "collapseIcon")) return;
            link.addEventListener("click", function () {
                var icon = link.querySelector("i");
                if (icon) { icon.classList.toggle("fa-chevron-up"); icon.classList.toggle("fa-chevron-down"); }
                var panel = link.closest(".x_panel");
                var content = panel && panel.querySelector(".x_content");
                if (content) content.style.display = content.style.display === "none" ? "" : "none";
            });
        });
    };

    // ---- popups: close on Esc or on a click outside the dialog ----
    window.PopupCloseEvents = function (dotnetMethod, dotNetRef, elmId, bodyId) {
        function close() { dotNetRef.invokeMethodAsync(dotnetMethod); cleanup(); }
        function onKey(e) { if (e.key === "Escape") close(); }
        function onClick(e) { var dlg = byId(elmId); if (dlg && !dlg.contains(e.target)) close(); }
        function cleanup() { document.removeEventListener("keydown", onKey); document.removeEventListener("mousedown", onClick); }
        document.addEventListener("keydown", onKey);
        document.addEventListener("mousedown", onClick);
    };

    // ---- tables ----
    function tableOf(el) {
        var wrapper = el && el.closest("[id^='datatable-buttons_wrapper']");
        return (wrapper && wrapper.querySelector("table")) || document.querySelector("table.table");
    }
    function rowsOf(table) {
        return Array.prototype.map.call(table.querySelectorAll("tr"), function (tr) {
            return Array.prototype.filter.call(tr.children, function (c) { return c.style.display !== "none"; })
                .map(function (c) { return c.innerText.trim(); });
        }).filter(function (r) { return r.length; });
    }
    function csvOf(rows) {
        return rows.map(function (r) {
            return r.map(function (v) { return /[",\n]/.test(v) ? '"' + v.replace(/"/g, '""') + '"' : v; }).join(",");
        }).join("\r\n");
    }
    function save(text, name, type) {
        var a = document.createElement("a");
        a.href = URL.createObjectURL(new Blob([text], { type: type }));
        a.download = name;
        a.click();
        setTimeout(function () { URL.revokeObjectURL(a.href); }, 1000);
    }
    var exporters = {
        ".buttons-copy": function (t) { if (navigator.clipboard) navigator.clipboard.writeText(rowsOf(t).map(function (r) { return r.join("\t"); }).join("\n")); },
        ".buttons-csv": function (t) { save(csvOf(rowsOf(t)), "TableContent.csv", "text/csv"); },
        ".buttons-excel": function (t) { save(csvOf(rowsOf(t)), "TableContent.xls", "application/vnd.ms-excel"); },
        ".buttons-pdf": function () { window.print(); },
        ".buttons-print": function () { window.print(); }
    };

    // The export buttons of DataTableGeneric: the rows it has just rendered are exported by click_trigger.
    window.init_DataTables = function () {
        document.querySelectorAll("table.table").forEach(function (t) { t.classList.add("dataTable"); });
    };
    window.click_trigger = function (selector) {
        var button = document.querySelector(selector);
        var exporter = exporters[selector];
        if (exporter) exporter(tableOf(button));
    };

    // Clicks on a claim's print link (.claim-print[data-id]) open its form through the table.
    var popUpRef = null;
    window.ChagePopUp = function (dotNetRef) {
        popUpRef = dotNetRef;
        if (!once(document.body, "claimPrint")) return;
        document.addEventListener("click", function (e) {
            var el = e.target.closest && e.target.closest(".claim-print");
            if (el && popUpRef) { e.preventDefault(); popUpRef.invokeMethodAsync("ChangePopUp", el.getAttribute("data-id") || el.id); }
        });
    };

    // Cells named Property_CallBack of the grouped tables report their property and text.
    var groupRef = null;
    window.GroupTableCallBackInvoke = function (dotNetRef) {
        groupRef = dotNetRef;
        if (!once(document.documentElement, "groupCallBack")) return;
        document.addEventListener("click", function (e) {
            var cell = e.target.closest && e.target.closest("[name$='_CallBack']");
            if (cell && groupRef) groupRef.invokeMethodAsync("CallBackInvokation", cell.getAttribute("name"), cell.innerText.trim());
        });
    };

    // Rows grouped by the values of one column: a header row starts each group.
    window.InitRowGroupDataTable = function (elmId, groupColumn, hasData) {
        var table = byId(elmId);
        if (!table || !hasData) return;
        table.querySelectorAll("tr.group").forEach(function (r) { r.remove(); });
        var last = null, cols = table.querySelectorAll("thead th").length || 1;
        table.querySelectorAll("tbody tr").forEach(function (tr) {
            var cell = tr.children[groupColumn];
            if (!cell) return;
            var value = cell.innerText.trim();
            cell.style.display = "none";
            if (value !== last) {
                var head = document.createElement("tr");
                head.className = "group";
                head.innerHTML = "<td colspan='" + cols + "'></td>";
                head.firstChild.textContent = value;
                tr.parentNode.insertBefore(head, tr);
                last = value;
            }
        });
        var th = table.querySelectorAll("thead th")[groupColumn];
        if (th) th.style.display = "none";
    };

    // ---- form inputs ----
    window.Init_BootstrapToggle = function (id, ref) {
        var el = byId(id);
        if (!once(el, "toggle")) return;
        el.classList.add("switch");
        el.addEventListener("change", function () { ref.invokeMethodAsync("ToggleValue", el.checked); });
    };

    function dateInput(value) {
        var input = document.createElement("input");
        input.type = "date";
        input.className = "form-control";
        if (value) input.value = String(value).substring(0, 10);
        return input;
    }
    window.Init_datetimepicker = function (id, ref) {
        var host = byId(id);
        if (!once(host, "picker")) return;
        var input = dateInput();
        host.appendChild(input);
        input.addEventListener("change", function () { ref.invokeMethodAsync("DateValue", input.value); });
    };
    window.init_daterangepicker = function (id, from, to, ref) {
        var host = byId(id);
        if (!once(host, "picker")) return;
        var start = dateInput(from), end = dateInput(to);
        host.appendChild(start);
        host.appendChild(end);
        function changed() { if (start.value && end.value) ref.invokeMethodAsync("DateRangeValue", start.value, end.value); }
        start.addEventListener("change", changed);
        end.addEventListener("change", changed);
    };

    // Two range handles after the slider's input; values are indexes (value slider) or numbers (range slider).
    function slider(id, min, max, from, to, label, onChange) {
        var input = byId(id);
        if (!input) return null;
        var box = input.nextElementSibling && input.nextElementSibling.classList.contains("range-slider") ? input.nextElementSibling : null;
        if (!box) {
            box = document.createElement("div");
            box.className = "range-slider";
            box.innerHTML = "<input type='range' class='from'><input type='range' class='to'><span class='range-label'></span>";
            input.style.display = "none";
            input.parentNode.insertBefore(box, input.nextSibling);
        }
        var a = box.querySelector(".from"), b = box.querySelector(".to"), text = box.querySelector(".range-label");
        [a, b].forEach(function (r) { r.min = min; r.max = max; });
        a.value = from; b.value = to;
        function show() { text.textContent = label(+a.value) + " - " + label(+b.value); input.value = text.textContent; }
        show();
        box.oninput = show;
        box.onchange = function () {
            var lo = Math.min(+a.value, +b.value), hi = Math.max(+a.value, +b.value);
            onChange(lo, hi);
        };
        return box;
    }
    window.init_RangeSlider = function (id, from, max, ref) {
        slider(id, 0, max, from, max, function (v) { return v; }, function (lo, hi) { ref.invokeMethodAsync("RangeSliderValue", lo, hi); });
    };
    window.init_ValueSlider = function (id, values, from, to, hideFromTo, ref) {
        var box = slider(id, 0, values.length - 1, from, to, function (i) { return values[i]; },
            function (lo, hi) { ref.invokeMethodAsync("SliderValue", lo, hi); });
        if (box && hideFromTo) box.querySelector(".range-label").style.display = "none";
    };
    window.update_ValueSlider = function (id, values, from, to) {
        var input = byId(id), box = input && input.nextElementSibling;
        if (!box || !box.classList.contains("range-slider")) return;
        var a = box.querySelector(".from"), b = box.querySelector(".to");
        a.max = b.max = values.length - 1;
        a.value = from; b.value = to;
        box.oninput();
    };

    // Comma separated tags (ages): at most 5, numbers only.
    window.init_TagsInput = function (id, ref) {
        var input = byId(id);
        if (!once(input, "tags")) return;
        input.addEventListener("change", function () {
            var tags = input.value.split(",").map(function (t) { return t.trim(); }).filter(function (t) { return t.length; });
            if (tags.some(function (t) { return !/^\d+$/.test(t); })) { ref.invokeMethodAsync("PopValidMsg", true); return; }
            if (tags.length > 5) { ref.invokeMethodAsync("PopValidMsg", false); return; }
            ref.invokeMethodAsync("TagInputValue", tags.join(","));
        });
    };

    window.getTime = function (elm, ref) {
        var el = typeof elm === "string" ? (byId(elm) || document.querySelector(elm)) : elm;
        var input = el && (el.tagName === "INPUT" ? el : el.querySelector("input"));
        if (!once(input, "time")) return;
        input.addEventListener("change", function () { ref.invokeMethodAsync("TimeValue", input.value); });
    };

    // ---- advanced report wizard ----
    window.init_IcheckRadio = function () {
        document.querySelectorAll("input.flat").forEach(function (el) { el.classList.add("icheck"); });
    };
    window.hidebutton = function () {
        var button = byId("hidebutton");
        if (button) button.style.display = button.classList.contains("buttonDisabled") ? "none" : "";
    };
    window.CallIcheckOnChange = function (method, ref) {
        document.querySelectorAll("input.flat[type='checkbox']").forEach(function (el) {
            el.onchange = function () { ref.invokeMethodAsync(method, el.value); };
        });
    };
    window.RetrieveSavedReportGenders = function (checkboxId) {
        var el = byId(checkboxId);
        if (el) el.checked = true;
    };
})();
