<%@ Control Language="C#" %>
<script runat="server">
    /// <summary>字典的处理程序，如 zdssdq_hand</summary>
    public string Handler { get; set; }
    /// <summary>上一级字典的处理程序（二级字典才有）</summary>
    public string ParentHandler { get; set; }
    /// <summary>列表用的 mode（空为 qry）</summary>
    public string Mode { get; set; }
</script>
<div class="grid" data-handler="<%= Handler %>" data-mode="<%= Mode %>" data-limit="1000">
    <div class="tools">
        <button type="button" data-act="add">新增</button>
        <button type="button" data-act="edit">修改</button>
        <button type="button" data-act="del" data-confirm="确定删除所选项？已使用的不能删除。">删除</button>
    </div>
    <table>
        <thead><tr><th></th>
            <th data-col="zdbh" data-sort>编号</th>
            <th data-col="zdmc" data-sort>名称</th>
            <% if (!String.IsNullOrEmpty(ParentHandler)) { %><th data-col="sjbh" data-sort>上级</th><% } %>
            <th data-col="px" data-sort>排序</th>
        </tr></thead>
        <tbody></tbody>
    </table>
    <div class="msg"></div>
    <form class="edit" hidden>
        <label>名称 <input name="_zdmc" required /></label>
        <% if (!String.IsNullOrEmpty(ParentHandler)) { %>
        <label>上级 <select name="_sjbh" data-dict="<%= ParentHandler %>" required></select></label>
        <% } else { %>
        <input type="hidden" name="_sjbh" value="" />
        <% } %>
        <label>排序 <input name="_px" type="number" value="1" required /></label>
        <button type="submit">保存</button>
    </form>
</div>
