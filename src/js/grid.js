/* 列表页共用脚本：页面标记说明处理程序与字段
   <div class="grid" data-handler="yljginfo_hand" data-pk="jgdm" data-query="ifxtts=Yes">
     <form class="search">筛选字段…</form>                查询条件（随 qry 提交）
     <button type="button" data-act="add|edit|del|che|…">  新增 / 修改 / 其它（pk=勾选项，逗号分隔）
     <button type="button" data-act="open" data-target="#id" data-param="userno">  以勾选项打开另一个（data-lazy）列表
     <table><th data-col="列" data-sort data-link="页面?x={列}">  列表（qry：pageindex、limit、sort=JSON_列、order）
              [data-map="代码:文字,…"]                     格中代码显示为文字
     <div class="pager"></div>                            分页
     <form class="edit">_字段…</form>                      编辑（inf 填入，ins/upd 保存）
     <div class="msg"></div>                               处理程序返回的 msg
   </div>
   <select data-dict="zdssdq_hand" [data-parent="_sblb1"]>  字典下拉（值 zdbh，文字 zdmc；二级按上级 sjbh）
   <span data-dict="zdssdq_hand" data-name="ssdq">            字典多选（复选框，值以逗号相连）
   <div class="detail" data-handler="…" data-mode="inf" data-query="pk=…">  详情：[data-col] 填入 inf 的第一行 */
(function () {
    var base = '../ashx/';

    function call(handler, params, done) {
        var xhr = new XMLHttpRequest();
        xhr.open('POST', base + handler + '.ashx?mode=' + encodeURIComponent(params.mode || 'qry'));
        xhr.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded; charset=UTF-8');
        xhr.onload = function () {
            var data;
            try { data = JSON.parse(xhr.responseText); } catch (e) { data = { success: false, msg: xhr.responseText }; }
            if (data.success === false && /登录超时/.test(data.msg)) { location.href = '../login.aspx'; return; }
            done(data);
        };
        xhr.send(encode(params));
    }

    function encode(params) {
        var parts = [];
        for (var k in params) if (params[k] !== undefined && params[k] !== null) parts.push(encodeURIComponent(k) + '=' + encodeURIComponent(params[k]));
        return parts.join('&');
    }

    function parse(query, into) {
        (query || '').split('&').forEach(function (p) {
            if (!p) return;
            var i = p.indexOf('=');
            into[decodeURIComponent(p.substring(0, i))] = decodeURIComponent(p.substring(i + 1));
        });
        return into;
    }

    function fields(form, into, all) {
        if (!form) return into;
        Array.prototype.forEach.call(form.elements, function (el) {
            if (!el.name || el.disabled || ((el.type === 'checkbox' || el.type === 'radio') && !el.checked)) return;
            if (!all && el.value === '') return;
            into[el.name] = into[el.name] ? into[el.name] + ',' + el.value : el.value;
        });
        return into;
    }

    function fill(text, row) {
        return text.replace(/\{(\w+)\}/g, function (m, c) { return encodeURIComponent(row['JSON_' + c] || ''); });
    }

    function loadDict(select, params) {
        var handler = select.getAttribute('data-dict');
        call(handler, parse(select.getAttribute('data-query'), params || {}), function (data) {
            if (select.tagName !== 'SELECT') {   /* 多选：每项一个复选框，名为 data-name */
                select.innerHTML = '';
                (data.rows || []).forEach(function (r) {
                    var label = document.createElement('label'), box = document.createElement('input');
                    box.type = 'checkbox';
                    box.name = select.getAttribute('data-name');
                    box.value = r.JSON_zdbh;
                    label.appendChild(box);
                    label.appendChild(document.createTextNode(r.JSON_zdmc));
                    select.appendChild(label);
                });
                return;
            }
            var keep = select.getAttribute('data-value') || select.value;
            select.innerHTML = '<option value="">' + (select.getAttribute('data-empty') || '') + '</option>';
            (data.rows || []).forEach(function (r) {
                var o = document.createElement('option');
                o.value = r.JSON_zdbh;
                o.text = r.JSON_zdmc;
                select.appendChild(o);
            });
            select.value = keep;
        });
    }

    function initDict(select) {
        var parentName = select.getAttribute('data-parent');
        if (!parentName) { loadDict(select); return; }
        var parent = select.form.elements[parentName];
        var reload = function () { if (parent.value) loadDict(select, { sjbh: parent.value }); else select.innerHTML = '<option value=""></option>'; };
        parent.addEventListener('change', reload);
        reload();
    }

    function Grid(root) {
        var self = this;
        this.root = root;
        this.handler = root.getAttribute('data-handler');
        this.pk = root.getAttribute('data-pk') || 'rid';
        this.query = parse(root.getAttribute('data-query'), {});
        this.pageindex = 1;
        this.limit = parseInt(root.getAttribute('data-limit') || '10', 10);
        this.sort = null;
        this.order = 'asc';
        this.search = root.querySelector('form.search');
        this.edit = root.querySelector('form.edit');
        this.table = root.querySelector('table');
        this.msg = root.querySelector('.msg');
        this.cols = Array.prototype.slice.call(this.table.querySelectorAll('th[data-col]'));
        this.cols.forEach(function (th) {
            if (!th.hasAttribute('data-sort')) return;
            th.style.cursor = 'pointer';
            th.addEventListener('click', function () {
                var s = 'JSON_' + th.getAttribute('data-col');
                self.order = self.sort === s && self.order === 'asc' ? 'desc' : 'asc';
                self.sort = s;
                self.load();
            });
        });
        if (this.search) this.search.addEventListener('submit', function (e) { e.preventDefault(); self.pageindex = 1; self.load(); });
        if (this.edit) this.edit.addEventListener('submit', function (e) { e.preventDefault(); self.save(); });
        Array.prototype.forEach.call(root.querySelectorAll('[data-act]'), function (b) {
            b.addEventListener('click', function () { self.act(b.getAttribute('data-act'), b); });
        });
        if (!root.hasAttribute('data-lazy')) this.load();
    }

    Grid.prototype.show = function (text) {
        if (this.msg) this.msg.textContent = text;
        else alert(text);
    };

    Grid.prototype.checked = function () {
        return Array.prototype.map.call(this.table.querySelectorAll('tbody input[type=checkbox]:checked'), function (c) { return c.value; });
    };

    Grid.prototype.load = function () {
        var self = this;
        var params = fields(this.search, Object.assign({ mode: this.root.getAttribute('data-mode') || 'qry' }, this.query));
        params.pageindex = this.pageindex;
        params.limit = this.limit;
        if (this.sort) { params.sort = this.sort; params.order = this.order; }
        call(this.handler, params, function (data) {
            if (!data.rows) { self.show(data.msg); return; }
            self.total = data.total;
            var body = self.table.tBodies[0] || self.table.appendChild(document.createElement('tbody'));
            body.innerHTML = '';
            var checkedCol = self.root.getAttribute('data-checked');
            data.rows.forEach(function (row) {
                var tr = body.insertRow();
                var box = document.createElement('input');
                box.type = 'checkbox';
                box.value = row['JSON_' + self.pk];
                box.checked = checkedCol ? row['JSON_' + checkedCol] === '1' : false;
                tr.insertCell().appendChild(box);
                self.cols.forEach(function (th) {
                    var td = tr.insertCell(), text = row['JSON_' + th.getAttribute('data-col')];
                    (th.getAttribute('data-map') || '').split(',').some(function (p) {   /* 代码换成文字：data-map="1:待审核,2:已审核" */
                        var i = p.indexOf(':');
                        if (i > 0 && p.substring(0, i) === String(text)) { text = p.substring(i + 1); return true; }
                    });
                    var link = th.getAttribute('data-link');
                    if (link) {
                        var a = document.createElement('a');
                        a.href = fill(link, row);
                        a.textContent = text || th.getAttribute('data-text') || '';
                        td.appendChild(a);
                    } else td.textContent = text === undefined ? '' : text;
                });
            });
            var pager = self.root.querySelector('.pager');
            if (pager) {
                var pages = Math.max(1, Math.ceil(data.total / self.limit));
                pager.innerHTML = '';
                var prev = document.createElement('button'), next = document.createElement('button');
                prev.type = next.type = 'button';
                prev.textContent = '上一页';
                next.textContent = '下一页';
                prev.disabled = self.pageindex <= 1;
                next.disabled = self.pageindex >= pages;
                prev.onclick = function () { self.pageindex--; self.load(); };
                next.onclick = function () { self.pageindex++; self.load(); };
                pager.appendChild(prev);
                pager.appendChild(document.createTextNode(' 第 ' + self.pageindex + '/' + pages + ' 页，共 ' + data.total + ' 条 '));
                pager.appendChild(next);
            }
        });
    };

    Grid.prototype.act = function (act, button) {
        var self = this, pks = this.checked();
        if (act === 'add') {
            this.edit.reset();
            this.edit.removeAttribute('data-pk');
            this.edit.hidden = false;
            return;
        }
        if (act === 'edit') {
            if (!pks.length) { this.show('请先勾选一条记录'); return; }
            call(this.handler, Object.assign({ mode: 'inf', pk: pks[0] }, this.query), function (data) {
                var row = (data.rows || [])[0] || {};
                Array.prototype.forEach.call(self.edit.elements, function (el) {
                    if (!el.name || el.name.charAt(0) !== '_') return;
                    var v = row['JSON_' + el.name.substring(1)];
                    if (v === undefined) return;
                    if (el.type === 'date') v = v.split(' ')[0].replace(/\//g, '-').replace(/-(\d)(?=-|$)/g, '-0$1');
                    if (el.type === 'checkbox') el.checked = v === el.value;
                    else { el.setAttribute('data-value', v); el.value = v; }
                    el.dispatchEvent(new Event('change'));
                });
                self.edit.setAttribute('data-pk', pks[0]);
                self.edit.hidden = false;
            });
            return;
        }
        if (act === 'open') {   /* 打开另一个列表，以勾选项为其条件（data-target、data-param） */
            if (!pks.length) { this.show('请先勾选一条记录'); return; }
            var target = document.querySelector(button.getAttribute('data-target'));
            target.grid.query[button.getAttribute('data-param')] = pks[0];
            target.hidden = false;
            target.grid.load();
            return;
        }
        var params = Object.assign({ mode: act }, this.query);
        if (!button.hasAttribute('data-nopk')) {
            if (!pks.length && !this.root.hasAttribute('data-checked')) { this.show('请先勾选记录'); return; }
            params.pk = pks.join(',');
        }
        fields(button.form && button.form !== this.search ? button.form : null, params, true);
        if (button.hasAttribute('data-confirm') && !confirm(button.getAttribute('data-confirm'))) return;
        call(this.handler, params, function (data) { self.show(data.msg); self.load(); });
    };

    Grid.prototype.save = function () {
        var self = this, pk = this.edit.getAttribute('data-pk');
        var params = fields(this.edit, Object.assign({ mode: pk ? 'upd' : 'ins' }, this.query), true);
        if (pk) params.pk = pk;
        call(this.handler, params, function (data) {
            self.show(data.msg);
            if (data.success) { self.edit.hidden = true; self.load(); }
        });
    };

    function Detail(root) {
        call(root.getAttribute('data-handler'), parse(root.getAttribute('data-query'), { mode: root.getAttribute('data-mode') || 'inf' }), function (data) {
            var row = (data.rows || [])[0] || {};
            Array.prototype.forEach.call(root.querySelectorAll('[data-col]'), function (el) {
                var v = row['JSON_' + el.getAttribute('data-col')] || '';
                if (el.tagName === 'IMG') { if (v) el.src = (el.getAttribute('data-prefix') || '') + v + (el.getAttribute('data-suffix') || ''); }
                else if (el.tagName === 'A') { el.href = fill(el.getAttribute('data-href'), row); }
                else el.textContent = v;
            });
        });
    }

    /* 上传一个文件到 uploadfile.ashx（字段 file），回调得到保存的路径 */
    function upload(input, done) {
        var data = new FormData(), xhr = new XMLHttpRequest();
        data.append('file', input.files[0]);
        xhr.open('POST', base + 'uploadfile.ashx');
        xhr.onload = function () { done(xhr.responseText); };
        xhr.send(data);
    }

    window.grid = { call: call, fields: fields, Grid: Grid, Detail: Detail, upload: upload };

    document.addEventListener('DOMContentLoaded', function () {
        Array.prototype.forEach.call(document.querySelectorAll('[data-dict]'), initDict);
        Array.prototype.forEach.call(document.querySelectorAll('.grid'), function (g) { g.grid = new Grid(g); });
        Array.prototype.forEach.call(document.querySelectorAll('.detail'), function (d) { new Detail(d); });
    });
})();
